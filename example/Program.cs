/*
 * Prints, for each file named on the command line, the SKU found in each line's URL, or the file's
 * error.
 */
using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;
using Example;

new LineReportReader().ReadMany(
	args,
	(fileName, records) =>
	{
		foreach (var record in records)
			Console.WriteLine(record.TryParseUrlToGetSku(out var sku)
				? $"{fileName}: {sku}"
				: $"{fileName}: no SKU in {record.Url}");
	},
	(fileName, ex) => Console.WriteLine($"{fileName}: error: {ex.Message}"));
