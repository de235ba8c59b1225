/*
 * Checks the parameters screen opened from the main menu's Button4: its AutoKB check box is saved
 * to UDados and to the Parametros file, and it shows checked again when the screen reopens.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ParametrosTests : AppTest
{
    [Fact]
    public void AutoKbIsSavedAndShownAgain()
    {
        UMenuPrincipal.MenuPrincipal lMenu = Login();
        // The first commit keeps the button hidden; shown, it takes the click.
        Ui.Get<Button>(lMenu, "Button4").Visible = true;
        Ui.Click(Ui.Get<Button>(lMenu, "Button4"));
        UParametros.Parametros lForm = Ui.Open<UParametros.Parametros>();
        Assert.False(Ui.Get<CheckBox>(lForm, "cbAutoKB").Checked);
        Ui.Get<CheckBox>(lForm, "cbAutoKB").Checked = true;
        // Button1 saves the setting and closes the screen.
        Ui.Click(Ui.Get<Button>(lForm, "Button1"));

        Assert.True(UDados.Units.UDados.AutoKB);
        Assert.Null(Ui.Open<UParametros.Parametros>());
        Assert.Contains("<AutoKB>True</AutoKB>", File.ReadAllText(Table("Parametros")));
        Ui.Click(Ui.Get<Button>(lMenu, "Button4"));
        Assert.True(Ui.Get<CheckBox>(Ui.Open<UParametros.Parametros>(), "cbAutoKB").Checked);
    }

    [Fact]
    public void TheSavedAutoKbIsTakenAtLogin()
    {
        // This is written after AppTest has deleted the tables, so the value can only come from
        // reading this file at login.
        File.WriteAllText(Table("Parametros"), "<MobiPat><Parametros><AutoKB>True</AutoKB></Parametros></MobiPat>");
        Login();
        Assert.True(UDados.Units.UDados.AutoKB);
    }
}
