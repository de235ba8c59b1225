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
        /// <summary>
        /// Returns -1 for any menu item, and the item passed in is not read.
        /// </summary>
        public static System.Int32 get_Index(System.Windows.Forms.MenuItem Self)
        {
            System.Int32 Result = -1;
            return Result;
        }
        /// <summary>
        /// Accepts an index and leaves the menu item unchanged, so a call made while setting up a
        /// form does not change menu order.
        /// </summary>
        public static void set_Index(System.Windows.Forms.MenuItem Self, [In]System.Int32 Value)
        {
        }
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    [TUnitName("Garvezo.WindowsCE.ClassHelpers")]
    [TClassHelper(typeof(System.Windows.Forms.Control))]
    public class ControlHelper : TClassHelperBase
    {
        /// <summary>
        /// ControlHelper forwards each call straight to the control. Pair this SuspendLayout with
        /// the ResumeLayout below so that layout is deferred across a batch of property changes.
        /// </summary>
        public static void SuspendLayout(System.Windows.Forms.Control Self)
        {
            Self.SuspendLayout();
        }
        /// <summary>
        /// Passing false resumes layout without forcing an immediate layout pass, so pending
        /// changes are applied at the next layout.
        /// </summary>
        public static void ResumeLayout(System.Windows.Forms.Control Self, [In]bool PerformLayout)
        {
            Self.ResumeLayout(PerformLayout);
        }
        public static void set_Name(System.Windows.Forms.Control Self, [In]string Value)
        {
            Self.Name = Value;
        }
        public static void set_TabIndex(System.Windows.Forms.Control Self, [In]System.Int32 Value)
        {
            Self.TabIndex = Value;
        }
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    [TUnitName("Garvezo.WindowsCE.ClassHelpers")]
    [TClassHelper(typeof(System.Windows.Forms.Form))]
    public class FormHelper : TClassHelperBase
    {
        /// <summary>
        /// Reads through a Form-typed parameter, so a derived form that redeclares
        /// AutoScaleBaseSize and calls this helper gets Form's own property, not its redeclaration.
        /// </summary>
        public static System.Drawing.Size get_AutoScaleBaseSize(System.Windows.Forms.Form Self)
        {
            return Self.AutoScaleBaseSize;
        }
        public static void set_AutoScaleBaseSize(System.Windows.Forms.Form Self, [In]System.Drawing.Size Value)
        {
            Self.AutoScaleBaseSize = Value;
        }
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    [TUnitName("Garvezo.WindowsCE.ClassHelpers")]
    [TClassHelper(typeof(System.Windows.Forms.Menu.MenuItemCollection))]
    public class Menu_MenuItemCollectionHelper : TClassHelperBase
    {
        /// <summary>
        /// Adds the items one at a time in array order, so items[0] comes before items[1]. A null
        /// array throws ArgumentNullException before anything is added, and an empty array adds
        /// nothing.
        /// </summary>
        public static void AddRange(System.Windows.Forms.Menu.MenuItemCollection Self, System.Windows.Forms.MenuItem[] items)
        {
            if (items == null)
                throw new System.ArgumentNullException("items");
            for (int i = 0; i < items.Length; i++)
            {
                Self.Add(items[i]);
            }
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
        /// Any exception from Double.Parse, whatever its cause, yields false with Value set to 0.
        /// For example, "abc" gives false and 0.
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
