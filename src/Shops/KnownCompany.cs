namespace Common.Define.Domain.Misc.Shops;

/// <summary>
/// The company an order is checked for.
/// </summary>
public enum KnownCompany
{
}
