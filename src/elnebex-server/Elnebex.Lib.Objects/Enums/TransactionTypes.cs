namespace Elnebex.Lib.Objects.Enums;

/// <summary>
/// Enum definition of transaction types
/// </summary>
public class TransactionTypes
{
    public const string Deposit = "deposit";
    public const string Job = "job";
    public const string Chargeback = "chargeback";
}
