/*
 * Checks the static and instance forms of TryParseUrlToGetSku on the same URLs, expecting a sku of
 * 0 whenever parsing fails.
 */
namespace Common.Define.Tests;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

public class SkuTests
{
	/// <summary>
	/// The first URL yields 57812909 from the product path even though product_id is present; 21
	/// digits exceed a long, so that case fails.
	/// </summary>
	[Theory]
	[InlineData("https://www.mvideo.ru/product/tv-57812909/reviews?sale_reason=50_0&product_id=40127104", true, 57812909L)]
	[InlineData("https://www.mvideo.ru/product/12660783", true, 12660783L)]
	[InlineData("https://market.example/catalog?page=2&product_id=40127104", true, 40127104L)]
	[InlineData("https://www.mvideo.ru/product/tv-123456/reviews", false, 0L)]
	[InlineData("https://www.mvideo.ru/product/123456789012345678901", false, 0L)]
	[InlineData(null, false, 0L)]
	[InlineData("  ", false, 0L)]
	public void TryParseUrlToGetSku_FindsTheFirstPatternsDigitsOrAnswersFalse(string? url, bool expected, long expectedSku)
	{
		Assert.Equal(expected, ResantaMinRetailPriceControlRecord.TryParseUrlToGetSku(url!, out var sku));
		Assert.Equal(expectedSku, sku);

		// TestRecords.Create puts the URL into the record's Url.
		Assert.Equal(expected, TestRecords.Create(url!).TryParseUrlToGetSku(out var recordSku));
		Assert.Equal(expectedSku, recordSku);
	}
}
