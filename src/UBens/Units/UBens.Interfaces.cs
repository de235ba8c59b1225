/*
 * Unit class tied to Bens. Its static constructor initialises System, both class helper units,
 * UDados, UBensLista, UBensEdicao and USobre in that order, then calls the empty Initialize.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UBens.Units
{
public sealed class UBens
{
public static void Initialize()
{
}

	static UBens()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpersEx).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensLista.Units.UBensLista).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensEdicao.Units.UBensEdicao).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);

		Initialize();
	}

private static class FormReferences
{
/// <summary>
/// The field is private to the nested class, so no code outside FormReferences can read this Bens
/// reference.
/// </summary>
private static Bens Bens;
}
}
}
