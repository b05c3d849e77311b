/*
 * Builds test records with only Url, date and marketplace set; every other text field is empty and
 * the final flag is false.
 */
namespace Common.Define.Tests;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

internal static class TestRecords
{
	public static ResantaMinRetailPriceControlRecord Create(string url, DateTime dateTime = default, string marketPlace = "")
	{
		return new ResantaMinRetailPriceControlRecord("", marketPlace, "", "", "", "", url, "", "", "", "", "", dateTime, false);
	}
}
