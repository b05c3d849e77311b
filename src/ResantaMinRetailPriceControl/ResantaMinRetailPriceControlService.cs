namespace Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

using Common.Define.Services.Resolver;

/// <summary>
/// Сервис для загрузки отчета по МРЦ с мегамаркета:
/// <br/> https://kis.ms.megamarket.tech/minroz/report
/// </summary>
[ResolverDependency(typeof(IApplicationContext))]
public interface IResantaMinRetailPriceControl : ISingletonResolvableObject
{
	/// <summary>
	/// Each call returns a new reader; its LogMessage subscribers belong to that reader only.
	/// </summary>
	IResantaMinRetailPriceControlReportReader CreateReportReader();

	IReadOnlyList<string> GetAllMarketplaces();

	IReadOnlyList<string> GetAllSellers();

	/// <param name="targetList">Для производительности передаем готовый массив назначения</param>
	void LoadFromLocalDatabase(DateTime startDateTime, DateTime endDateTime, List<ResantaMinRetailPriceControlRecord> targetList, System.Func<ResantaMinRetailPriceControlRecord, bool>? whereFunc = null);

	/// <summary>
	/// Добавляет строки в локальную базу данных, но PK (<see cref="ResantaMinRetailPriceControlRecord.DateTime"/>)
	/// не дает добавить строки если они уже существуют. Это асинхронная операция
	/// </summary>
	void MergeToLocalDatabase(IReadOnlyList<ResantaMinRetailPriceControlRecord> data);

	void ClearLocalDatabase();
}

public interface IResantaMinRetailPriceControlReportReader
{
	/// <summary>
	/// Загружает строки из указанного файла
	/// </summary>
	IReadOnlyList<ResantaMinRetailPriceControlRecord> Read(string fileName, System.Func<ResantaMinRetailPriceControlRecord, bool>? filterFunc = null);

	public event System.Action<string>? LogMessage;
}

public static class ResantaMinRetailPriceControlReportReaderExtensions
{
	/// <summary>
	/// Files are read one by one in date order parsed from names like "26.04.2025.xlsx"; names that
	/// do not parse sort last as DateTime.MaxValue. The array is materialized before reading
	/// begins.
	/// </summary>
	public static void ReadMany(
		this IResantaMinRetailPriceControlReportReader me,
		IReadOnlyCollection<string> fileNames,
		System.Action<string, IReadOnlyList<ResantaMinRetailPriceControlRecord>> callback,
		System.Action<string, Exception> errorCallback,
		System.Func<ResantaMinRetailPriceControlRecord, bool>? filterFunc = null)
	{
		// циклом прочитываем все файлы. Сортируем по дате (чтобы ошибки парсинга
		// привязывались к последней дате - будем надеяться на корректность форматирования имен файлов)
		foreach (var fn in fileNames.OrderBy(s => DateTime.TryParseExact(Path.GetFileNameWithoutExtension(s), "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.AssumeLocal, out DateTime dt) ? dt : DateTime.MaxValue).ToArray())
		{
			// A failure in one file goes to errorCallback and the loop moves on, so one bad file
			// never stops the rest. An exception thrown by callback is also routed to
			// errorCallback for that same file.
			try
			{
				var result = me.Read(fn, filterFunc);

				// обработка результата
				callback(fn, result);
			}
			catch (Exception ex)
			{
				// обработка ошибки
				errorCallback(fn, ex);
			}
		}
	}
}
