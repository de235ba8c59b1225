/*
 * Builds a message from the resource string stored under the key
 * SNETCFDoesNotSupportReadingStringProperty, filled in with a property name. The static
 * constructor first initializes the Delphi System unit.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Garvezo.WindowsCE.Units
{
    public sealed class ClassHelpers
    {
        [TResourceKeyString]
        public const string SNETCFDoesNotSupportReadingStringProperty = "Garvezo.WindowsCE.ClassHelpers:SNETCFDoesNotSupportReadingStringProperty";

        /// <summary>
        /// The loaded resource text is passed to string.Format, so its own placeholders decide
        /// where PropertyName appears.
        /// </summary>
        public static string NETCFDoesNotSupportReadingStringProperty([In] string PropertyName)
        {
            string Result = string.Format(Borland.Delphi.Units.System.LoadResString(typeof(ClassHelpers), SNETCFDoesNotSupportReadingStringProperty), PropertyName);
            return Result;
        }

        static ClassHelpers()
        {
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
    }
}
