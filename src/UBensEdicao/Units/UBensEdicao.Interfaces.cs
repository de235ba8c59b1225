/*
 * Unit class tied to BensEdicao. Its static constructor initialises System, both class helper
 * units, SysUtils, UDados, UFerramentas and USobre before calling the empty Initialize. The class
 * also holds two strings shared at unit level.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UBensEdicao.Units
{
public sealed class UBensEdicao
{
public static void Initialize()
{
}

	static UBensEdicao()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpersEx).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UFerramentas.Units.UFerramentas).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);

		Initialize();
	}

private static class FormReferences
{
private static BensEdicao BensEdicao;
}
/// <summary>
/// Internal static, so any unit of this assembly can read or set these strings. Both are null until
/// some code assigns them.
/// </summary>
internal static string xCODIGO;
internal static string xNUMSERIE;
}
}
