/*
 * Checks that ReadMany reads files in the order of the dates in their names. It also checks that
 * reader and callback failures go to the error callback while the remaining files are still
 * processed.
 */
namespace Common.Define.Tests;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

public class ReadManyTests
{
	[Fact]
	public void ReadsFilesInTheDateOrderOfTheirNamesWithTheFilter()
	{
		var reader = new FakeReportReader();
		var results = new List<string>();
		Func<ResantaMinRetailPriceControlRecord, bool> filter = _ => true;

		reader.ReadMany(
			["26.04.2025.xlsx", "report.xlsx", "dir/25.04.2025.xlsx", "01.05.2025.xlsx"],
			(fileName, rows) => results.Add(fileName + ":" + rows.Single().Url),
			(fileName, ex) => Assert.Fail(fileName + ": " + ex),
			filter);

		// Files sort by the date in the name, not by the text, so 01.05 follows 26.04, the folder
		// prefix is ignored, and the undated report.xlsx comes last.
		string[] expected = ["dir/25.04.2025.xlsx", "26.04.2025.xlsx", "01.05.2025.xlsx", "report.xlsx"];
		Assert.Equal(expected, reader.ReadFileNames);
		Assert.Equal(expected.Select(f => f + ":" + f), results);
		Assert.Same(filter, reader.LastFilterFunc);
	}

	[Fact]
	public void ReaderAndCallbackFailuresGoToErrorCallbackAndTheRestGoOn()
	{
		var reader = new FakeReportReader(failingFileName: "24.04.2025.xlsx");
		var results = new List<string>();
		var errors = new List<string>();

		reader.ReadMany(
			["26.04.2025.xlsx", "25.04.2025.xlsx", "24.04.2025.xlsx"],
			(fileName, rows) =>
			{
				if (fileName == "25.04.2025.xlsx")
					throw new InvalidOperationException("callback failed");
				results.Add(fileName);
			},
			(fileName, ex) => errors.Add(fileName + ": " + ex.Message));

		// 24.04 is read first and fails in the reader, 25.04 fails in the callback, and 26.04
		// still succeeds.
		Assert.Equal(["24.04.2025.xlsx: cannot read 24.04.2025.xlsx", "25.04.2025.xlsx: callback failed"], errors);
		Assert.Equal(["26.04.2025.xlsx"], results);
	}
}
