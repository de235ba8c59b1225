/*
 * Has no members besides a static constructor. It initializes, in order, the Delphi System unit,
 * both ClassHelpers units, SysUtils, UDados, UFerramentas and USobre, so their static state exists
 * before this class is used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using Garvezo.WindowsCE.Units;
using UDados.Units;
using UFerramentas.Units;
using USobre.Units;

namespace ULicenciamento.Units
{
    public sealed class ULicenciamento
    {
        static ULicenciamento()
        {
            // The System unit comes first, as it does in every listed unit whose own constructor
            // is shown here.
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassHelpers).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassHelpersEx).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(SysUtils).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UFerramentas.Units.UFerramentas).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);
        }
    }
}
