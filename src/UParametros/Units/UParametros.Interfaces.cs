/*
 * Unit class tied to Parametros. Its static constructor initialises System, ClassHelpers,
 * SysUtils, UDados and USobre, then calls the empty Initialize.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UParametros.Units
{
public sealed class UParametros
{
public static void Initialize()
{
}

	static UParametros()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);

		// This is the last statement, so Initialize runs only after all five units above are set
		// up.
		Initialize();
	}

private static class FormReferences
{
private static Parametros Parametros;
}
}
}
