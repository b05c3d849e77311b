namespace Common.Define.Tests;

using Common.Define.Services.Resanta.ResantaMinRetailPriceControl;

/// <summary>
/// A caller's reader: each file holds one row whose Url is the file name; the file named
/// failingFileName cannot be read.
/// </summary>
internal class FakeReportReader(string? failingFileName = null) : IResantaMinRetailPriceControlReportReader
{
	public List<string> ReadFileNames { get; } = [];

	public Func<ResantaMinRetailPriceControlRecord, bool>? LastFilterFunc { get; private set; }

	public event Action<string>? LogMessage { add { } remove { } }

	public IReadOnlyList<ResantaMinRetailPriceControlRecord> Read(string fileName, Func<ResantaMinRetailPriceControlRecord, bool>? filterFunc = null)
	{
		ReadFileNames.Add(fileName);
		LastFilterFunc = filterFunc;
		if (fileName == failingFileName)
			throw new IOException("cannot read " + fileName);
		return [TestRecords.Create(fileName)];
	}
}
