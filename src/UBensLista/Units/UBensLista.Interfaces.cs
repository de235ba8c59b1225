/*
 * Unit class tied to BensLista. Its static constructor initialises System, ClassHelpers, UDados,
 * UBensEdicao and UInventario, then calls the empty Initialize.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UBensLista.Units
{
public sealed class UBensLista
{
public static void Initialize()
{
}

	static UBensLista()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		// UBensEdicao is initialised before UInventario. UInventario also depends on it, so it is
		// already set up when UInventario asks for it.
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensEdicao.Units.UBensEdicao).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UInventario.Units.UInventario).TypeHandle);

		Initialize();
	}

private static class FormReferences
{
private static BensLista BensLista;
}
}
}
