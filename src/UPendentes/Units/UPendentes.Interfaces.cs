/*
 * Unit class tied to Pendentes, with the shortest dependency list shown. Its static constructor
 * initialises System, ClassHelpers, SysUtils and UDados, then calls the empty Initialize. The
 * class also holds shared data fields.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UPendentes.Units
{
public sealed class UPendentes
{
public static void Initialize()
{
}

	static UPendentes()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);

		Initialize();
	}

private static class FormReferences
{
private static Pendentes Pendentes;
}
/// <summary>
/// Internal static, so all units of the assembly share one DataSet, DataTable, DataRow, string and
/// DataView. Each starts null until some code assigns it.
/// </summary>
internal static System.Data.DataSet DPendentes;
internal static System.Data.DataTable TPendentes;
internal static System.Data.DataRow RPendentes;
internal static string FPendentes;
internal static System.Data.DataView VPendentes;
}
}
