/*
 * Covers the success paths: an API key round-trip, entry meta readers and ToString, validation at
 * maximum field length, which job-state properties reach JSON, and the defaults API messages take
 * when read from sparse JSON.
 */
using System.Globalization;
using System.Text.Json;
using Elnebex.Lib.Objects.Api;
using Elnebex.Lib.Objects.Enums;
using Elnebex.Lib.Objects.Records;

namespace Elnebex.Lib.Objects.Tests;

public class JobTests
{
    [Fact]
    public void ApiKeyRoundTrips()
    {
        var accountId = Guid.NewGuid();
        var secret = Guid.NewGuid();

        var key = ElnebexApiKey.ToFormattedString(accountId, secret);

        Assert.Matches("^ELNEBEX-[0-9A-F]{72}$", key);
        Assert.True(ElnebexApiKey.TryFromFormattedString(key, out var readAccountId, out var readSecret));
        Assert.Equal(accountId, readAccountId);
        Assert.Equal(secret, readSecret);
    }

    [Fact]
    public void EntryReadsItsMeta()
    {
        // Pinning the invariant culture keeps the expected ToString text below independent of the
        // machine's culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var entry = new ElnebexEntry
        {
            Type = TransactionTypes.Deposit,
            Index = 1234,
            Balance = 1.5m,
            Meta = new() { ["paid"] = "true", ["fee"] = "0.25" },
        };

        Assert.Equal("true", entry.GetMeta("paid"));
        Assert.True(entry.GetMetaAsBool("paid"));
        Assert.Equal(0.25m, entry.GetMetaAsDecimal("fee"));
        // HasMeta is true only when every listed key is present, as the next assertion shows with
        // one missing key.
        Assert.True(entry.HasMeta("paid", "fee"));
        Assert.False(entry.HasMeta("paid", "other"));
        Assert.Null(entry.GetMeta("other"));
        // The index prints with a group separator and the balance with eight decimals: 1234 gives
        // 1,234 and 1.5 gives 1.50000000.
        Assert.Equal("Entry(1,234 => 1.50000000)", entry.ToString());
    }

    [Fact]
    public void AccountInfoOfFullLengthValidates()
    {
        // 1000 characters in each field is the longest that still validates; 1001 throws, as
        // ErrorPathTests checks.
        var full = new string('x', 1000);
        var account = new ElnebexAccount
        {
            Info = new AccountUserInfo { FirstName = full, LastName = full, Address = full, Country = full },
        };

        account.Info.Validate();
    }

    [Fact]
    public void JobStateJsonShowsOnlyItsPublicFields()
    {
        var state = new ElnebexJobState
        {
            _id = Guid.NewGuid(),
            Status = JobStatus.Done,
            Retry = 2,
            MaxRetries = 3,
            Ttl = 60,
            Output = "ok",
        };

        using var json = JsonDocument.Parse(JsonSerializer.Serialize(state));

        var names = json.RootElement.EnumerateObject().Select(p => p.Name).ToArray();
        // _id, Retry, MaxRetries and Ttl are set but must not appear, and the array also fixes the
        // property order.
        Assert.Equal(new[] { "TimeProcessing", "TimeDone", "Status", "Output" }, names);
    }

    [Fact]
    public void ApiMessagesReadFromJsonWithDefaults()
    {
        // An empty object gives null for the first five parameters and 100 and true for the last
        // two.
        Assert.Equal(new TxFilter(null, null, null, null, null, 100, true), JsonSerializer.Deserialize<TxFilter>("{}"));
        Assert.Equal(new FileRequest("f1", 0), JsonSerializer.Deserialize<FileRequest>("""{"id":"f1"}"""));
        Assert.Equal(new FundingRequest(5m, ""), JsonSerializer.Deserialize<FundingRequest>("""{"Amount":5}"""));
        Assert.Equal(new FundingResponse("https://pay"), JsonSerializer.Deserialize<FundingResponse>("""{"url":"https://pay"}"""));
        Assert.Equal(new Empty(), JsonSerializer.Deserialize<Empty>("{}"));
        Assert.Equal(7, JsonSerializer.Deserialize<JobSubmitResponse>("""{"Tx":{"Index":7}}""")!.Tx.Index);

        // Data is read as base64, so aGk= decodes to the bytes of hi.
        var file = JsonSerializer.Deserialize<HttpFile>("""{"ContentType":"text/plain","Headers":{},"Data":"aGk="}""")!;
        Assert.Equal("hi"u8.ToArray(), file.Data);
        Assert.NotEqual(HttpFile.Deleted, file);
        Assert.Null(HttpFile.Deleted.Data);
    }
}
