namespace Common.Define.Tests;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

internal static class TestRecords
{
	public static ResantaMinRetailPriceControlRecord Create(string url, DateTime dateTime = default, string sourceFileName = "", string marketPlace = "")
	{
		return new ResantaMinRetailPriceControlRecord(sourceFileName, marketPlace, "", "", "", "", url, "", "", "", "", "", dateTime, false);
	}
}
