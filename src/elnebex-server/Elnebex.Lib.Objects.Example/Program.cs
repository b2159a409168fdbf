/*
 * Console demo of the object library: formats an API key and reads it back, tries a mistyped key,
 * reads a fee from entry meta, validates over-long account details, and prints job-state and
 * empty-filter JSON.
 */
using System.Text.Json;
using Elnebex.Lib.Objects.Api;
using Elnebex.Lib.Objects.Enums;
using Elnebex.Lib.Objects.Records;

var accountId = Guid.NewGuid();
var key = ElnebexApiKey.ToFormattedString(accountId, Guid.NewGuid());
Console.WriteLine($"API key: {key}");
var ok = ElnebexApiKey.TryFromFormattedString(key, out var readId, out _);
Console.WriteLine($"Read back: {ok}, same account: {readId == accountId}");
// The last character becomes Z, which is not a hex digit, so parsing is expected to fail and this
// prints False.
Console.WriteLine($"Mistyped key accepted: {ElnebexApiKey.TryFromFormattedString(key[..^1] + "Z", out _, out _)}");

var entry = new ElnebexEntry { Type = TransactionTypes.Deposit, Index = 42, Balance = 12.5m, Meta = new() { ["fee"] = "0.5" } };
Console.WriteLine($"{entry} {entry.Type} fee: {entry.GetMetaAsDecimal("fee")}");

// Country is one character over the 1000 that validate, so Validate throws and the catch prints
// its message.
var account = new ElnebexAccount { Info = new AccountUserInfo { FirstName = "Ada", Country = new string('x', 1001) } };
try { account.Info.Validate(); Console.WriteLine("Account details valid"); }
catch (ArgumentException e) { Console.WriteLine($"Account details refused: {e.Message}"); }

var state = new ElnebexJobState { Status = JobStatus.Processing, TimeProcessing = DateTime.UtcNow, Retry = 1 };
Console.WriteLine($"Job state: {JsonSerializer.Serialize(state)}");

Console.WriteLine($"Filter from {{}}: {JsonSerializer.Deserialize<TxFilter>("{}")}");
