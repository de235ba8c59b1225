/*
 * Has no members of its own. Its static constructor initializes the Delphi System unit and then
 * ClassHelpers before this class is used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using Garvezo.WindowsCE.Units;

namespace Garvezo.WindowsCE.Units
{
    public sealed class ClassHelpersEx
    {
        static ClassHelpersEx()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(ClassHelpers).TypeHandle);
        }
    }
}
