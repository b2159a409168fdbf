/*
 * Small API records for file reads, funding requests and funding responses.
 */
namespace Elnebex.Lib.Objects.Api
{
    public record FileRequest(string id, int offset = 0);
    public record FundingRequest(decimal Amount, string ImpactClickId = "");
    public record FundingResponse(string url);
}
