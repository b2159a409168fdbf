/*
 * Plain record that ties a signer and a signature to a collection object's hash.
 */
namespace Elnebex.Server.Records
{
    public class ObjectSignature
    {
        public string _id;
        public string Collection;
        public string ObjectId;
        public string Hash;
        public string Signer;
        public string Signature;
    }
}
