/*
 * Declares OldLocal, a string field shared within the assembly, and a static constructor. The
 * constructor initializes, in order, the Delphi System unit, both ClassHelpers units, SysUtils,
 * UDados and USobre before the class is first used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using Garvezo.WindowsCE.Units;
using UDados.Units;
using USobre.Units;

namespace ULocaisEdicao.Units
{
    public sealed class ULocaisEdicao
    {
        internal static string OldLocal;

        static ULocaisEdicao()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassHelpers).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassHelpersEx).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(SysUtils).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(USobre.Units.USobre).TypeHandle);
        }
    }
}
