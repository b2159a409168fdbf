/*
 * Record with no data, for API calls that carry no body.
 */
namespace Elnebex.Lib.Objects.Api
{
    public record Empty;
}
