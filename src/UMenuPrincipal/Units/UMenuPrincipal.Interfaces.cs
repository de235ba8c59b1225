/*
 * Unit class tied to MenuPrincipal. Its static constructor initialises System, ClassHelpers and
 * UDados, then ULocaisLista, UBens, UInventario, UParametros and USobre. Finally it calls the
 * empty Initialize.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UMenuPrincipal.Units
{
public sealed class UMenuPrincipal
{
public static void Initialize()
{
}

	static UMenuPrincipal()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(ULocaisLista.Units.ULocaisLista).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBens.Units.UBens).TypeHandle);
		// UInventario in turn initialises UPendentes and UBensEdicao, so both are ready once this
		// call returns.
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UInventario.Units.UInventario).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UParametros.Units.UParametros).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);

		Initialize();
	}

private static class FormReferences
{
/// <summary>
/// The field is private to the nested class, so no code outside FormReferences can reach this
/// MenuPrincipal reference.
/// </summary>
private static MenuPrincipal MenuPrincipal;
}
}
}
