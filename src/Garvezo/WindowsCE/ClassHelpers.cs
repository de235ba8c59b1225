//
using System;
using System.Windows.Forms;
//
using Microsoft.WindowsCE.Forms;

//
using System.Runtime.InteropServices;
using Borland.Delphi;
// 

namespace Garvezo.WindowsCE
{
    [CLSCompliant(false)]
    [ComVisible(false)]
    [TUnitName("Garvezo.WindowsCE.ClassHelpers")]
    [TClassHelper(typeof(System.Windows.Forms.MenuItem))]
    public class MenuItemHelper : TClassHelperBase
    {
        public static System.Int32 get_Index(System.Windows.Forms.MenuItem Self)
        {
            System.Int32 Result = -1;
            return Result;
        }
        public static void set_Index(System.Windows.Forms.MenuItem Self, [In]System.Int32 Value)
        {
        }
    }

} // namespace Garvezo.WindowsCE

namespace Borland.Delphi
{
    [ComVisible(false)]
    [TUnitName("Borland.Delphi.System")]
    [CLSCompliant(false)]
    [TClassHelper(typeof(double))]
    public class TDoubleHelper
    {
        /// <summary>
        /// Any exception from Double.Parse (null, bad format or out of range) gives false with
        /// Value set to 0, so the out parameter is always assigned.
        /// </summary>
        public static bool TryParse(string S, System.Globalization.NumberStyles Style, IFormatProvider Provider, out double Value)
        {
            bool Result = default(bool);
            try
            {
                Value = Double.Parse(S, Style, Provider);
                Result = true;
            }
            catch (Exception)
            {
                Value = 0;
                Result = false;
            }
            return Result;
        }
    }

    /// <summary>
    /// No members of its own; it only carries a message and an inner exception.
    /// </summary>
    [TUnitName("Borland.Delphi.System")]
    public class EConvertError : Exception
    {
        public EConvertError()
        { }

        public EConvertError(string message) : base(message)
        { }

        public EConvertError(string message, Exception innerException) : base(message, innerException)
        { }
    }

} // namespace Borland.Delphi
