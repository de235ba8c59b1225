#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.sysutils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Buttons;
using Borland.Vcl.Comctrls;
using Borland.Vcl.MenuExtX;
using Borland.Vcl.Stdctrls;
using Borland.Vcl.Menus;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Data.Db;
using Borland.Vcl.Imglist;
using Borland.Vcl.Grids;

namespace UAbertura.Units
{
/// <summary>
/// Static holder for the opening screen unit, the first form shown.
/// </summary>
public sealed class UAbertura
{
public static void Initialize()
{
}

	/// <summary>
	/// The opening screen initialises the licence unit and the main menu before itself, because it
	/// moves on to those after start-up.
	/// </summary>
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

		// Runs after the licence and menu units are ready.
		Initialize();
	}

private static class FormReferences
{
private static Abertura Abertura;
}
}
}
