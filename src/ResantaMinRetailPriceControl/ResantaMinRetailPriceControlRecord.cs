namespace Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

using System.Text.RegularExpressions;

/// <summary>
/// Immutable row of a minimum retail price report; all prices and the deviation stay as strings
/// exactly as read, so no numeric format is assumed here.
/// </summary>
public class ResantaMinRetailPriceControlRecord(
	string sourceFileName,
	string marketPlace,
	string productName,
	string offerId,
	string seller,
	string affiliate,
	string url,
	string sellerProductName,
	string minRetailPrice,
	string sellerPrice,
	string sellerPromoPrice,
	string deviation,
	DateTime dateTime,
	bool isFictiveTime)
{
	public string SourceFileName { get; } = sourceFileName;

	public string MarketPlace { get; } = marketPlace;

	public string ProductName { get; } = productName;

	public string OfferId { get; } = offerId;

	public string Seller { get; } = seller;

	public string Affiliate { get; } = affiliate;

	public string Url { get; } = url;

	public string SellerProductName { get; } = sellerProductName;

	public string MinRetailPrice { get; } = minRetailPrice;

	public string SellerPrice { get; } = sellerPrice;

	public string SellerPromoPrice { get; } = sellerPromoPrice;

	public string Deviation { get; } = deviation;

	public DateTime DateTime { get; } = dateTime;

	/// <summary>
	/// Время отчета.
	/// <br/> Если время в отчете было слишком близко к реальному (вывод отчета прямо во время запуска парсинга) - то считаем что мы не знаем реальное время, а ставим фиктивное время в полночь - например 26.04.2025 00:00:00.
	/// <br/> К такой реализации подвигло то, что мы не знаем реального времени парсинга цены (оно где-то хранится на сервере у мкт), а когда мы грузим данные с минутной дискретностью - грузим данные о ненаступившем еще времени. Начиная с середины следующего часа - данные о прошедшем получасе вытесняют "будующее" прогнозируемое время и данные становятся на сервере актуальными.
	/// <br/> Другая реализация - грузить данные каждый час самому, и для последнего часа когда время наступило, но данные не актуальны, затирать дату и время парсинга текущим временем (т.е считать его актуальным). А если долго идет загрузка данных - то при попадании в новый час снова грузить данные и затирать "фиктивное" время более плотным фиктивным временем текущего момента. Реализация выглядит сложной и не потребоваалась.
	/// </summary>
	public bool IsFictiveTime { get; } = isFictiveTime;

	// sku="12660783" page="product"
	// https://www.mvideo.ru/product/xiaomi-57-tv-a-pro-4k-multi-uhd-l57ma-ap-hline-titanium-grey-57812909/reviews?sale_reason=50_0&sale_sku=40127104
	// sku="12660783" page="reviews"
	// https://www.mvideo.ru/reviews?sale_reason=50_0&sale_sku=40127104
	// sku="300096392" - товар удален
	// https://www.mvideo.ru/review/300096392
	private static readonly Regex[] _urlPatterns =
	[
		new Regex(@"-([0-9]{7,})/"),
		new Regex(@"/([0-9]{7,})/"),
		new Regex(@"/product/([0-9]{7,})"),
		new Regex(@"&product_id=([0-9]{7,})")
	];

	/// <summary>
	/// Patterns are tried in array order and the first match wins, so "-12345678/" in a slug beats
	/// a later "&amp;product_id=". Each pattern needs at least 7 digits, so shorter numbers are
	/// ignored. Null, empty or whitespace input returns false with sku left at 0.
	/// </summary>
	public static bool TryParseUrlToGetSku(string url, out long sku)
	{
		sku = 0L;

		if (string.IsNullOrWhiteSpace(url))
			return false;

		foreach (var urlPattern in _urlPatterns)
		{
			var match = urlPattern.Match(url);
			if (match.Success)
			{
				// извлекаем sku из url
				var skuAsString = match.Groups[1].Value;
				// устанавливаем sku в out-параметр

				return long.TryParse(skuAsString, out sku);
			}
		}

		return false;
	}

	/// <summary>
	/// Same parsing applied to this record's Url.
	/// </summary>
	public bool TryParseUrlToGetSku(out long sku)
	{
		return TryParseUrlToGetSku(Url, out sku);
	}
}
