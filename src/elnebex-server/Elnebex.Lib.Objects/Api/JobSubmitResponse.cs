/*
 * API response that wraps the ledger entry produced by a job submission.
 */
using Elnebex.Lib.Objects.Records;

namespace Elnebex.Lib.Objects.Api
{
    public record JobSubmitResponse(){
        public ElnebexEntry Tx { get; set; }
    }
}
