/*
 * Ledger query filter whose unset bounds stay null, defaulting to 100 results in descending order.
 */
using System;

namespace Elnebex.Lib.Objects.Api
{
    public record TxFilter
    (
        string? Type = null,
        DateTime? FromTime = null,
        DateTime? ToTime = null,
        long? FromIndex = null,
        long? ToIndex = null,

        int Count = 100,
        bool Descending = true
    );
}
