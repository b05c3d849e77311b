namespace Common.Define.Domain.Misc.Suppliers;

/// <summary>
/// A supplier's stock of one item, as a supplier connector returns it.
/// </summary>
public class SupplierStockItem
{
}
