using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms as its user does: clicks, typed text and answers to its dialogs.
/// </summary>
static class Ui
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>The control or field of a form by its name in the form's code.</summary>
    public static T Get<T>(Form Form, string Name)
    {
        return (T)Form.GetType().GetField(Name, Members).GetValue(Form);
    }

    /// <summary>A click on a control, as the user gives it: a button takes it only when it can be selected.</summary>
    public static void Click(Control Control)
    {
        if (Control is Button)
            ((Button)Control).PerformClick();
        else
            typeof(Control).GetMethod("OnClick", Members).Invoke(Control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    /// <summary>The form of that type opened last.</summary>
    public static T Open<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().LastOrDefault();
    }

    /// <summary>
    /// Runs Action; each dialog that it opens, a message box or a modal form, goes in turn to the
    /// next step. Returns the texts of the message boxes shown, and fails when a step is left over or a dialog
    /// opens that no step expects.
    /// </summary>
    public static List<string> Dialogs(Action Action, params Action<Form>[] Steps)
    {
        List<string> lMessages = new List<string>();
        HashSet<Form> lSeen = new HashSet<Form>();
        int lStep = 0;
        Exception lFailure = null;
        Timer lTimer = new Timer { Interval = 50 };
        lTimer.Tick += delegate
        {
            Form lDialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (lDialog == null || !lSeen.Add(lDialog))
                return;
            FieldInfo lText = lDialog.GetType().GetField("msgbox_text", Members);
            if (lText != null)
                lMessages.Add((string)lText.GetValue(lDialog));
            Action<Form> lAction = lStep < Steps.Length ? Steps[lStep++] : null;
            // Posted, so that the timer ticks again while the step waits on a dialog it opens.
            lDialog.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    if (lAction == null)
                        throw new InvalidOperationException("Unexpected dialog: " + lDialog.Text + " " + string.Join(" ", lMessages));
                    lAction(lDialog);
                }
                catch (Exception E)
                {
                    lFailure = lFailure ?? E;
                    lDialog.Close();
                }
            });
        };
        lTimer.Start();
        try
        {
            Action();
        }
        finally
        {
            lTimer.Dispose();
        }
        if (lFailure != null)
            throw lFailure;
        if (lStep < Steps.Length)
            throw new InvalidOperationException("A dialog expected after step " + lStep + " did not open.");
        return lMessages;
    }

    /// <summary>A step that answers a message box.</summary>
    public static Action<Form> Answer(DialogResult Result)
    {
        return Dialog => Dialog.DialogResult = Result;
    }
}
