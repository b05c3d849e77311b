namespace Common.Define.Services.Resanta.ResantaConnector;

using Common.Define.Domain.Misc.Suppliers;

/// <summary>
/// Supplier connector registered as a singleton.
/// </summary>
public interface IResantaConnector : ISingletonResolvableObject
{
	/// <summary>
	/// Получить доступные остатки на складах
	/// </summary>
	IReadOnlyList<SupplierStockItem> GetStocks(string resantaStore);
}
