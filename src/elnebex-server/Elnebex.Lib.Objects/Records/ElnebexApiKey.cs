/*
 * Encodes an account id and a secret into one API key string and parses it back. ToFormattedString
 * writes the prefix, a checksum, then both Guids in hex. TryFromFormattedString reverses this and
 * recomputes the checksum through GetChecksum, so both sides must keep the same byte layout.
 */
using System.Security.Cryptography;

namespace Elnebex.Lib.Objects.Records;

public class ElnebexApiKey
{
    public const string Prefix = "ELNEBEX-";
    /// <summary>
    /// The 8 prefix characters, plus 8 hex digits for the 4-byte checksum, plus 64 for the two
    /// 16-byte Guids, give 80.
    /// </summary>
    public static readonly int ExpectedLength = Prefix.Length + 8 + 64;
    
    public Guid _id { get; set; }
    public Guid AccountId { get; set; }
    public string? Label { get; set; }
    public DateTime TimeCreated { get; set; }
    public DateTime TimeExpires { get; set; }

    public string Truncated { get; set; }

    public static string ToFormattedString(Guid accountId, Guid secret)
    {
        var checksum = GetChecksum(accountId, secret);
        var a = accountId.ToByteArray();
        var s = secret.ToByteArray();
        
        var buf = new byte[a.Length + s.Length];
        a.CopyTo(buf, 0);
        s.CopyTo(buf, a.Length);

        return Prefix + Convert.ToHexString(checksum) + Convert.ToHexString(buf);
    }

    public static bool TryFromFormattedString(ReadOnlySpan<char> formattedString, out Guid accountId, out Guid secret)
    {
        accountId = Guid.Empty;
        secret = Guid.Empty;

        if (formattedString.Length != ExpectedLength)
            return false;
        if (!formattedString.StartsWith(Prefix))
            return false;

        byte[] checksum;
        byte[] rest;
        try
        {
            // The length check leaves exactly 72 characters after the prefix, so these yield 4 and
            // 32 bytes; a non-hex character throws FormatException.
            checksum = Convert.FromHexString(formattedString.Slice(Prefix.Length, 8));
            rest = Convert.FromHexString(formattedString.Slice(Prefix.Length + 8));
        }
        catch (FormatException)
        {
            return false;
        }

        var a = new byte[16];
        var s = new byte[16];
        
        Array.Copy(rest, 0, a, 0, 16);
        Array.Copy(rest, 16, s, 0, 16);

        accountId = new Guid(a);
        secret = new Guid(s);

        var computed = GetChecksum(accountId, secret);

        // accountId and secret keep their parsed values here even when this returns false.
        if (!checksum.SequenceEqual(computed))
            return false; // checksum fails => invalid
        return true;
    }

    public static byte[] GetChecksum(Guid accountId, Guid secret)
    {
        var b = accountId.ToByteArray().Concat(secret.ToByteArray()).ToArray();
        using (var hash = SHA256.Create())
        {
            // Keeps the first 4 bytes of the SHA-256 digest of the 32 concatenated Guid bytes.
            return hash.ComputeHash(b).Take(4).ToArray();    
        }
    }
}
