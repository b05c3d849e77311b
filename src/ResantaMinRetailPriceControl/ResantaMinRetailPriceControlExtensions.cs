/*
 * Returns the records loaded from the local database for a time range as a new read-only list, so
 * callers don't have to create and pass the target list that
 * IResantaMinRetailPriceControl.LoadFromLocalDatabase fills.
 */
namespace Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

public static class ResantaMinRetailPriceControlExtensions
{
	public static IReadOnlyList<ResantaMinRetailPriceControlRecord> LoadFromLocalDatabase(this IResantaMinRetailPriceControl me, DateTime startDateTime, DateTime endDateTime, System.Func<ResantaMinRetailPriceControlRecord, bool>? whereFunc = null)
	{
		var list = new List<ResantaMinRetailPriceControlRecord>();
		me.LoadFromLocalDatabase(startDateTime, endDateTime, list, whereFunc);
		return list;
	}
	/// <summary>
	/// Takes a required filter that also receives a caller-supplied context, and wraps it in a
	/// closure so each record is tested as whereFunc(record, context).
	/// </summary>
	public static IReadOnlyList<ResantaMinRetailPriceControlRecord> LoadFromLocalDatabase<TContext>(this IResantaMinRetailPriceControl me, DateTime startDateTime, DateTime endDateTime, TContext context, System.Func<ResantaMinRetailPriceControlRecord, TContext, bool> whereFunc)
	{
		var list = new List<ResantaMinRetailPriceControlRecord>();
		me.LoadFromLocalDatabase(startDateTime, endDateTime, list, record => whereFunc(record, context));
		return list;
	}
}
