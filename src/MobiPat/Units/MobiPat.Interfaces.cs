/*
 * Entry point of the program. Main calls Run, which hands a new Abertura to Windows Forms
 * Application.Run and blocks in its message loop until that form closes. Because the class has a
 * static constructor, the runtime runs it before Main. That constructor asks RunClassConstructor
 * to initialise the runtime System unit and then each application unit in a fixed order. Every
 * unit is therefore set up before the first form is created.
 */
#pragma warning disable 105
#pragma warning disable 108
#pragma warning disable 109
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649
#pragma warning disable 672
#pragma warning disable 695
#pragma warning disable 914

using Borland.Delphi;
using Borland.Vcl;

namespace MobiPat.Units
{
public sealed class MobiPat
{
public static void Run()
{
	System.Windows.Forms.Application.Run
 (new UAbertura.Abertura());
}
/// <summary>
/// Windows Forms needs the UI thread in a single-threaded apartment, so this attribute must stay on
/// Main.
/// </summary>
[System.STAThread]
static void Main()
{
	Run();
}
	static MobiPat()
	{
		// System comes first and UDados second, so units initialised after them find both ready. A
		// type whose constructor has already run through another unit's constructor is not run
		// again.
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UFerramentas.Units.UFerramentas).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UAbertura.Units.UAbertura).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(ULicenciamento.Units.ULicenciamento).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UMenuPrincipal.Units.UMenuPrincipal).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(ULocaisLista.Units.ULocaisLista).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(ULocaisEdicao.Units.ULocaisEdicao).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBens.Units.UBens).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensEdicao.Units.UBensEdicao).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UBensLista.Units.UBensLista).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UInventario.Units.UInventario).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UParametros.Units.UParametros).TypeHandle);
		Borland.Delphi.TRuntimeHelpersHelper.RunClassConstructor(typeof(UPendentes.Units.UPendentes).TypeHandle);

	}
}
}
