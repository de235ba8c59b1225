/*
 * Its static constructor initializes the Delphi System unit, ClassHelpers and UDados, in that
 * order, before the class is first used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using Garvezo.WindowsCE.Units;
using UDados.Units;

namespace USobre.Units
{
    public sealed class USobre
    {
        static USobre()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassHelpers).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UDados.Units.UDados).TypeHandle);
        }
    }
}
