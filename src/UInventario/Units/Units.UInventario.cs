#pragma warning disable 1591

namespace UInventario.Units
{
	using UDados.Units;

	/// <summary>
	/// Empty holder type; its class constructor is the one Inventario's static constructor runs.
	/// </summary>
	[global::Borland.Delphi.TUnitName("UInventario")]
	public sealed partial class UInventario
	{
	}
}
#pragma warning restore 1591
