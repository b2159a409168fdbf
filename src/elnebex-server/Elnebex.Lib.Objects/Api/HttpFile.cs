/*
 * HTTP file response holding content type, headers and raw bytes; Deleted is a shared instance
 * whose fields are all null.
 */
using System.Collections.Generic;

namespace Elnebex.Lib.Objects.Api
{
    public record HttpFile
    (
        string ContentType,
        Dictionary<string, string[]> Headers,
        byte[] Data
    )
    {
        public static readonly HttpFile Deleted = new HttpFile(null!, null!, null!);
    }
}
