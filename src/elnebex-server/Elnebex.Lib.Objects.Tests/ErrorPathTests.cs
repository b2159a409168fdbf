/*
 * Checks the refusal paths: malformed API keys fail to parse, meta readers on an entry with no
 * meta give null or false, and Validate names the over-long field.
 */
using Elnebex.Lib.Objects.Records;

namespace Elnebex.Lib.Objects.Tests;

public class ErrorPathTests
{
    public static TheoryData<string> BadKeys()
    {
        var key = ElnebexApiKey.ToFormattedString(Guid.NewGuid(), Guid.NewGuid());
        // Index 8 is the first hex digit after the ELNEBEX- prefix; picking 1 when it is 0
        // guarantees the digit really changes yet stays valid hex.
        var flipped = key[8] == '0' ? '1' : '0';
        return new TheoryData<string>
        {
            key[..^1],
            "XLNEBEX-" + key[8..],
            key[..^1] + "G",
            key[..8] + flipped + key[9..],
        };
    }

    [Theory]
    [MemberData(nameof(BadKeys))]
    public void ApiKeyIsRefused(string key)
    {
        Assert.False(ElnebexApiKey.TryFromFormattedString(key, out _, out _));
    }

    [Fact]
    public void MetaReadersWithoutMeta()
    {
        var entry = new ElnebexEntry();

        Assert.Null(entry.GetMeta("k"));
        Assert.False(entry.GetMetaAsBool("k"));
        Assert.Null(entry.GetMetaAsDecimal("k"));
        Assert.False(entry.HasMeta("k"));
    }

    [Theory]
    [InlineData("FirstName")]
    [InlineData("LastName")]
    [InlineData("Address")]
    [InlineData("Country")]
    public void ValidateNamesTheFieldThatIsTooLong(string field)
    {
        var info = new AccountUserInfo();
        // Setting the property by name lets one test cover every field; 1001 characters is one
        // over the longest length that validates.
        typeof(AccountUserInfo).GetProperty(field)!.SetValue(info, new string('x', 1001));

        var error = Assert.Throws<ArgumentException>(info.Validate);
        Assert.Equal($"{field} is too long", error.Message);
    }
}
