/*
 * Reads a text file into price-control records, one per line, with the line becoming the record's
 * Url.
 */
namespace Example;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

/// <summary>
/// Reads a report file as one marketplace URL a line.
/// </summary>
public class LineReportReader : IResantaMinRetailPriceControlReportReader
{
	/// <summary>
	/// Both accessors are empty, so every handler is dropped and nothing is ever logged.
	/// </summary>
	public event Action<string>? LogMessage { add { } remove { } }

	public IReadOnlyList<ResantaMinRetailPriceControlRecord> Read(string fileName, Func<ResantaMinRetailPriceControlRecord, bool>? filterFunc = null)
	{
		// Blank lines become records too, and ToList reads the whole file before returning.
		return File.ReadLines(fileName)
			.Select(url => new ResantaMinRetailPriceControlRecord(fileName, "", "", "", "", "", url, "", "", "", "", "", DateTime.Today, true))
			.Where(filterFunc ?? (_ => true))
			.ToList();
	}
}
