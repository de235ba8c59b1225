/*
 * Unit class tied to Abertura, the type MobiPat.Run starts the application with. Its static
 * constructor asks RunClassConstructor to initialise System, both class helper units, UDados,
 * UFerramentas, ULicenciamento, UMenuPrincipal and USobre, in that order. It then calls the empty
 * Initialize as the unit's own step.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Vcl;

namespace UAbertura.Units
{
public sealed class UAbertura
{
public static void Initialize()
{
}

	static UAbertura()
	{
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpers).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Garvezo.WindowsCE.Units.ClassHelpersEx).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UFerramentas.Units.UFerramentas).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(ULicenciamento.Units.ULicenciamento).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UMenuPrincipal.Units.UMenuPrincipal).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);

		// This is the constructor's last statement, so code added to Initialize can use every unit
		// listed above.
		Initialize();
	}

private static class FormReferences
{
private static Abertura Abertura;
}
}
}
