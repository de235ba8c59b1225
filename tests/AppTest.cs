using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Each test starts the opening screen on empty tables, as on a first run, and closes every
/// screen when it ends.
/// </summary>
public abstract class AppTest : IDisposable
{
    protected readonly UAbertura.Abertura Abertura;

    protected AppTest()
    {
        DeleteTables();
        Abertura = new UAbertura.Abertura();
        Abertura.Show();
        Application.DoEvents();
    }

    /// <summary>The path of a table's XML file, beside the program.</summary>
    public static string Table(string Name)
    {
        return Path.Combine(Path.GetDirectoryName(typeof(UDados.Units.UDados).Assembly.Location), Name + ".xml");
    }

    public static void DeleteTables()
    {
        foreach (string lName in new[] { "Operadores", "Licenca", "Localizacoes", "Bens", "Codigos", "Seriais", "Parametros" })
            File.Delete(Table(lName));
    }

    /// <summary>Logs in as ADMIN, whose password is empty, and returns the main menu.</summary>
    protected UMenuPrincipal.MenuPrincipal Login()
    {
        Ui.Get<ComboBox>(Abertura, "eNome").SelectedItem = "ADMIN";
        Ui.Click(Ui.Get<Button>(Abertura, "Button1"));
        return Ui.Open<UMenuPrincipal.MenuPrincipal>();
    }

    /// <summary>The asset screen, opened from the main menu.</summary>
    protected static UBens.Bens OpenBens(UMenuPrincipal.MenuPrincipal Menu)
    {
        Ui.Click(Ui.Get<Button>(Menu, "Button2"));
        return Ui.Open<UBens.Bens>();
    }

    /// <summary>Types a code or serial number into a screen's box and clicks Entrar.</summary>
    protected static List<string> Enter(Form Form, string Text, params Action<Form>[] Steps)
    {
        Ui.Get<TextBox>(Form, "eCODIGO").Text = Text;
        return Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Form, "bEntrar")), Steps);
    }

    /// <summary>Clicks GRAVAR on the asset editor.</summary>
    protected static List<string> Save(Form Form, params Action<Form>[] Steps)
    {
        return Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Form, "bOK")), Steps);
    }

    /// <summary>Adds an asset as the user does: an unknown code on the asset screen, then GRAVAR.</summary>
    protected static void AddAsset(UBens.Bens Bens, string Code, string Serial, string Description)
    {
        Enter(Bens, Code, Ui.Answer(DialogResult.Yes));
        UBensEdicao.BensEdicao lForm = Ui.Open<UBensEdicao.BensEdicao>();
        Ui.Get<TextBox>(lForm, "eNUMSERIE").Text = Serial;
        Ui.Get<TextBox>(lForm, "eDESCRICAO").Text = Description;
        Save(lForm, Ui.Answer(DialogResult.Yes));
    }

    public void Dispose()
    {
        foreach (Form lForm in Application.OpenForms.Cast<Form>().Reverse().ToList())
            lForm.Close();
        Application.DoEvents();
    }
}
