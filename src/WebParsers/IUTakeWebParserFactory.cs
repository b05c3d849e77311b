/*
 * Declares the same setup and cart operations for UTake, reusing IResantaWebCart and letting the
 * affiliate be omitted.
 */
namespace Common.Define.Services.Resanta.WebParsers;

using Common.Define.Domain.Misc;

public interface IUTakeWebParserFactory : ISingletonResolvableObject
{
	void OpenBrowserForSetup(ResantaAffiliate affiliate = ResantaAffiliate.Unknown);

	IResantaWebCart OpenCart(ResantaAffiliate affiliate = ResantaAffiliate.Unknown);
}
