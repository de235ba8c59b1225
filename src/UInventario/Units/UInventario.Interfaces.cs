/*
 * Unit class tied to Inventario. It is declared partial, so more members can be added in other
 * files. Its static constructor initialises System, both class helper units, SysUtils, UDados,
 * UPendentes, UBensEdicao and USobre in that order, then calls the empty Initialize.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UInventario.Units
{
public sealed partial class UInventario
{
public static void Initialize()
{
}

	static UInventario()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpersEx).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		// This triggers UPendentes, whose shared data fields start null and stay so until some
		// code fills them.
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UPendentes.Units.UPendentes).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensEdicao.Units.UBensEdicao).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);

		Initialize();
	}

private static class FormReferences
{
private static Inventario Inventario;
}
}
}
