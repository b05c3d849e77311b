/*
 * Checks the LoadFromLocalDatabase overload that returns a list and the one that takes a context,
 * using the fake service. Its three rows are dated the day before the period, the first day and
 * the last day.
 */
namespace Common.Define.Tests;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

public class LoadFromLocalDatabaseTests
{
	private static readonly DateTime _start = new(2025, 4, 25);
	private static readonly DateTime _end = new(2025, 4, 26);
	private static readonly ResantaMinRetailPriceControlRecord _before = TestRecords.Create("a", new DateTime(2025, 4, 24), marketPlace: "Ozon");
	private static readonly ResantaMinRetailPriceControlRecord _ozon = TestRecords.Create("b", _start, marketPlace: "Ozon");
	private static readonly ResantaMinRetailPriceControlRecord _wb = TestRecords.Create("c", _end, marketPlace: "WB");

	[Fact]
	public void ReturnsAFreshListOfThePeriodAndPassesTheFilterUnchanged()
	{
		var service = new FakeMinRetailPriceControl(_before, _ozon, _wb);

		// No filter is given, so the fake must see null, and the two calls must return separate
		// lists.
		var first = service.LoadFromLocalDatabase(_start, _end);
		Assert.Null(service.LastWhereFunc);
		var second = service.LoadFromLocalDatabase(_start, _end);

		Assert.NotSame(first, second);
		// _before, dated 24 April, falls outside 25–26 April and is dropped.
		Assert.Equal([_ozon, _wb], first);
		Assert.Equal([_ozon, _wb], second);

		Func<ResantaMinRetailPriceControlRecord, bool> onlyWb = r => r.MarketPlace == "WB";
		Assert.Equal([_wb], service.LoadFromLocalDatabase(_start, _end, onlyWb));
		Assert.Same(onlyWb, service.LastWhereFunc);
	}

	[Fact]
	public void ContextOverloadCallsTheFilterWithTheGivenContext()
	{
		var service = new FakeMinRetailPriceControl(_before, _ozon, _wb);
		var contexts = new List<string>();

		var result = service.LoadFromLocalDatabase(_start, _end, "Ozon", (r, marketPlace) =>
		{
			contexts.Add(marketPlace);
			return r.MarketPlace == marketPlace;
		});

		Assert.Equal([_ozon], result);
		// The filter runs twice, for _ozon and _wb only: _before fails the fake's date check
		// first, so it never reaches the filter.
		Assert.Equal(["Ozon", "Ozon"], contexts);
	}
}
