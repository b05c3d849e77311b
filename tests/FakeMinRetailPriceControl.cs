/*
 * Stands in for the price-control service in tests. Only LoadFromLocalDatabase works: it filters
 * the constructor's rows and records the filter it was given, so tests can check that the filter
 * was passed through unchanged.
 */
namespace Common.Define.Tests;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

/// <summary>
/// A caller's service: its local database is an in-memory list of rows.
/// </summary>
internal class FakeMinRetailPriceControl(params ResantaMinRetailPriceControlRecord[] rows) : IResantaMinRetailPriceControl
{
	public Func<ResantaMinRetailPriceControlRecord, bool>? LastWhereFunc { get; private set; }

	public void LoadFromLocalDatabase(DateTime startDateTime, DateTime endDateTime, List<ResantaMinRetailPriceControlRecord> targetList, Func<ResantaMinRetailPriceControlRecord, bool>? whereFunc = null)
	{
		LastWhereFunc = whereFunc;
		// Both date bounds are inclusive, and whereFunc runs only on rows inside the period,
		// because && stops at a failed date check.
		targetList.AddRange(rows.Where(r => r.DateTime >= startDateTime && r.DateTime <= endDateTime && (whereFunc == null || whereFunc(r))));
	}

	/// <summary>
	/// The remaining members throw, so a test that touches them fails at once.
	/// </summary>
	public IResantaMinRetailPriceControlReportReader CreateReportReader() => throw new NotSupportedException();

	public IReadOnlyList<string> GetAllMarketplaces() => throw new NotSupportedException();

	public IReadOnlyList<string> GetAllSellers() => throw new NotSupportedException();

	public void MergeToLocalDatabase(IReadOnlyList<ResantaMinRetailPriceControlRecord> data) => throw new NotSupportedException();

	public void ClearLocalDatabase() => throw new NotSupportedException();
}
