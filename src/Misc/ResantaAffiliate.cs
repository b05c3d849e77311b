namespace Common.Define.Domain.Misc;

/// <summary>
/// The Resanta affiliate a web cart or browser setup works with.
/// </summary>
public enum ResantaAffiliate
{
	Unknown,
}
