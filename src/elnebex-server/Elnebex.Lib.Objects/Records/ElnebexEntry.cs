/*
 * Ledger entry with amount, credit, debit, balance and index fields, plus string metadata read
 * through helpers that treat a null Meta as having no keys.
 */
namespace Elnebex.Lib.Objects.Records;

/// <summary>
/// An entry in the ledger.
/// </summary>
public class ElnebexEntry
{
    public Guid _id { get; set; }

    public Guid UserId { get; set; }
    public decimal Amount { get; set; }

    public DateTime Time { get; set; }
    public string Type { get; set; }

    public Dictionary<string, string> Meta { get; set; }

    public decimal Credits { get; set; }
    public decimal Debits { get; set; }
    public decimal Balance { get; set; }
    public long Index { get; set; }

    public override string ToString()
    {
        // N0 and N8 follow the current culture, so Index 1234 and Balance 5 print as Entry(1,234
        // => 5.00000000) under en-US.
        return $"Entry({Index:N0} => {Balance:N8})";
    }

    public string? GetMeta(string key)
    {
        if (Meta == null)
            return null;
        if (Meta.TryGetValue(key, out var v))
            return v;
        return null;
    }

    public bool GetMetaAsBool(string key)
    {
        var str = GetMeta(key);
        if (str == null)
            return false;
        // A missing key gives false, but a stored value other than true or false throws
        // FormatException.
        return bool.Parse(str);
    }

    public bool HasMeta(params string[] keys)
    {
        // A null Meta fails even when no keys are passed, while an empty keys array with a
        // non-null Meta returns true.
        if (Meta == null)
            return false;
        foreach (var k in keys)
        {
            if (!Meta.ContainsKey(k))
                return false;
        }
        return true;
    }

    public decimal? GetMetaAsDecimal(string key)
    {
        var str = GetMeta(key);
        if (str == null)
            return null;
        return decimal.Parse(str);
    }

}
