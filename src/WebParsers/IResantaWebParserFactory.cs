/*
 * Declares a factory that opens a browser for setup or opens a cart for an affiliate; the returned
 * cart sets a comment, checks order data and success, submits, and is disposable.
 */
namespace Common.Define.Services.Resanta.WebParsers;

using Common.Define.Domain.Misc;
using Common.Define.Domain.Misc.Shops;

public interface IResantaWebParserFactory : ISingletonResolvableObject
{
	void OpenBrowserForSetup(ResantaAffiliate affiliate = ResantaAffiliate.Unknown);

	IResantaWebCart OpenCart(ResantaAffiliate affiliate, string? fileNameToLoad = null);
}

public interface IResantaWebCart : IDisposable
{
	void SetComment(string comment);

	void CheckOrderData(KnownCompany company, KeyValuePair<string, int>[] quantities, double totalSum);

	void CheckSuccess();

	void SubmitOrder();
}
