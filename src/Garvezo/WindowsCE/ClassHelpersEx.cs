/*
 * Ties a Windows CE InputPanel to text boxes so that the soft keyboard is enabled while an
 * editable text box has focus and disabled when it loses focus. The static Hook methods fetch a
 * helper object for the panel and attach its instance handlers to each text box's GotFocus and
 * LostFocus events. Those handlers forward to the static TextBox_GotFocus and TextBox_LostFocus,
 * with FInstance cast to InputPanel as the panel. The Unhook methods detach the same pair, and
 * HandleShutDown moves focus off a text box when a container closes. TActivatorHelper builds an
 * object by choosing a constructor from the runtime types of the given arguments.
 */
namespace Garvezo.WindowsCE
{
    //
    using Microsoft.WindowsCE.Forms;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    //
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    // 
    [TClassHelper(typeof(InputPanel))]
    [ComVisible(false)]
    [CLSCompliant(false)]
    [TUnitName("Garvezo.WindowsCE.ClassHelpersEx")]
    public class InputPanelHelperEx : TClassHelperBase
    {
       /// <summary>
       /// Only the direct children of ContainerControl are scanned. If a text box among them has
       /// focus, focus goes to the first non-text-box child in Controls order, and that move raises
       /// LostFocus on the text box, which disables the panel if the box is hooked. With no focused
       /// text box, or no other child, nothing changes.
       /// </summary>
       public static void HandleShutDown(InputPanel Self, Control ContainerControl)
       { 
          bool    lFocusedATextBoxBase = default (bool);
          Control lFirstNonTextBoxBase  = null;
          foreach (Control lControl in ContainerControl.Controls)
          {
             if (lControl is TextBoxBase) 
             {
                if (lControl.Focused)
                    lFocusedATextBoxBase = true;
             }
             else if (null==(lFirstNonTextBoxBase))
             {
                lFirstNonTextBoxBase = lControl;
             }
          }
          //check if we focused control that is TextBox
          if (lFocusedATextBoxBase)
          {
             //if we do have a valid non-TextBoxClass Control
             if (null != lFirstNonTextBoxBase)
                lFirstNonTextBoxBase.Focus();
          }
       }
        //
        public static void HookTextBoxBase(InputPanel Self, TextBoxBase TextBoxBase)
        {
            // Hook and unhook both fetch the helper object through GetHelperInstance. A handler is
            // removed only if that lookup yields the same object that was used when hooking,
            // because delegates match on target and method.
            InputPanelHelperEx lSelfAsTInputPanelHelperEx = (InputPanelHelperEx)Borland.Delphi.Units.System.GetHelperInstance(Self, typeof(InputPanelHelperEx));
            TextBoxBase.GotFocus += lSelfAsTInputPanelHelperEx.Instance_TextBox_GotFocus;
            TextBoxBase.LostFocus += lSelfAsTInputPanelHelperEx.Instance_TextBox_LostFocus;
        }
        //
        //
        public static void HookAllTextBoxBases(InputPanel Self, Control ContainerControl) 
        {
           foreach (Control lControl in ContainerControl.Controls)
           {
              if (lControl is TextBoxBase) 
              {
                 InputPanelHelperEx.HookTextBoxBase(Self, (TextBoxBase)lControl);
              }
           }
        }
        //
        public static void HookTextBoxBases(InputPanel Self, params TextBoxBase[] TextBoxBases) 
        {
           int I = 0;
           // A null array gives an upper bound of -1, so the loop does not run; otherwise each
           // element is hooked in order.
           for (I = 0; I <= (null == TextBoxBases ? 0 : TextBoxBases.Length)-1; I++) 
           {
              HookTextBoxBase(Self, TextBoxBases[I]);
           }
        }
        //
        public static void TextBox_GotFocus(InputPanel Self, object Sender, EventArgs Args)
        { 
           // Read-only text boxes, and senders that are not TextBoxBase, leave the panel as it is.
           if ((Sender is TextBoxBase) && ((TextBoxBase)Sender).ReadOnly==false)
           {
              Self.Enabled = true;
           }
        }
        //
        public static void TextBox_LostFocus(InputPanel Self, object Sender, EventArgs Args)
        {
           // Disables the panel for any sender, without a read-only check.
           Self.Enabled = false;
        }
        //
        //
        public static void UnhookTextBoxBase(InputPanel Self, TextBoxBase TextBoxBase)
        { 
           InputPanelHelperEx lSelfAsTInputPanelHelperEx = (InputPanelHelperEx)Borland.Delphi.Units.System.GetHelperInstance(Self, typeof(InputPanelHelperEx));
            TextBoxBase.GotFocus -= lSelfAsTInputPanelHelperEx.Instance_TextBox_GotFocus;
            TextBoxBase.LostFocus -= lSelfAsTInputPanelHelperEx.Instance_TextBox_LostFocus;
        }
        //
        public static void UnhookAllTextBoxBases(InputPanel Self, Control ContainerControl)
        {
           foreach (Control lControl in ContainerControl.Controls)
           {
              if (lControl is TextBoxBase) 
              {
                 InputPanelHelperEx.UnhookTextBoxBase(Self, (TextBoxBase)lControl);
              }
           }
        }
        //
        public static void UnhookTextBoxBases(InputPanel Self, params TextBoxBase[] TextBoxBases) 
        {
           int I = 0;
           for (I = 0; I <= (null == TextBoxBases ? 0 : TextBoxBases.Length)-1; I++) 
           {
              UnhookTextBoxBase(Self, TextBoxBases[I]);
           }
        }

        public InputPanelHelperEx() { }
        public void Instance_TextBox_LostFocus(object Sender, EventArgs Args) { TextBox_LostFocus(FInstance as InputPanel, Sender, Args); }
        public void Instance_TextBox_GotFocus(object Sender, EventArgs Args) { TextBox_GotFocus(FInstance as InputPanel, Sender, Args); }
    }
}

namespace Borland.Delphi
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    [TClassHelper(typeof(Activator))]
    [CLSCompliant(false)]
    [TUnitName("Borland.Delphi.System")]
    public class TActivatorHelper : TClassHelperBase
    {
        /// <summary>
        /// Picks the public constructor whose parameters match the runtime types of AParams; for
        /// {"x", 5} it looks for (String, Int32). A null or empty AParams selects the parameterless
        /// constructor. When no constructor matches, the method returns null instead of throwing.
        /// </summary>
        public static object CreateInstance(Type AType, object[] AParams)
        {
            object result = null;
            {
                int i = 0;
                Type[] ParamsTypes = new Type[AParams != null ? AParams.Length : 0];
                for (i = 0; i <= (AParams != null ? AParams.Length : 0) - 1; i++)
                {
                    // Every element must be non-null, because its runtime type is read here.
                    ParamsTypes[i] = AParams[i].GetType();
                }
                System.Reflection.ConstructorInfo lConstructorInfo = AType.GetConstructor(ParamsTypes);
                if (lConstructorInfo != null)
                    result = lConstructorInfo.Invoke(AParams);

                return result;
            }
        }

        public TActivatorHelper() { }
    }
}
