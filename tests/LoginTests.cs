/*
 * Checks the login on the opening screen. ADMIN with its empty password reaches the main menu,
 * which shows the operator. An empty name, a wrong password and an operator gone from the table
 * are each refused with their own message, and no menu opens.
 */
using System.Windows.Forms;
using Xunit;

public class LoginTests : AppTest
{
    [Fact]
    public void AdminWithItsPasswordOpensTheMainMenuShowingTheOperator()
    {
        UMenuPrincipal.MenuPrincipal lMenu = Login();

        Assert.NotNull(lMenu);
        Assert.Equal("ADMIN", Ui.Get<Label>(lMenu, "lblOperador").Text);
    }

    [Fact]
    public void AnEmptyOperatorAWrongPasswordAndAnUnknownOperatorAreRefused()
    {
        ComboBox lName = Ui.Get<ComboBox>(Abertura, "eNome");
        Button lEnter = Ui.Get<Button>(Abertura, "Button1");
        Assert.Equal("", lName.Text);
        Assert.Equal(new[] { "Operador inválido!" }, Ui.Dialogs(() => Ui.Click(lEnter), Ui.Answer(DialogResult.OK)));

        lName.SelectedItem = "ADMIN";
        Ui.Get<TextBox>(Abertura, "eSenha").Text = "x";
        Assert.Equal(new[] { "Senha inválida!" }, Ui.Dialogs(() => Ui.Click(lEnter), Ui.Answer(DialogResult.OK)));

        // The list was read when the screen opened; the operator has gone since.
        UDados.Units.UDados.TOperadores.Rows.Find("ADMIN").Delete();
        // ADMIN is still in the combo box but no longer in TOperadores, so the login finds no such
        // operator.
        Assert.Equal(new[] { "Operador não encontrado!" }, Ui.Dialogs(() => Ui.Click(lEnter), Ui.Answer(DialogResult.OK)));
        Assert.Null(Ui.Open<UMenuPrincipal.MenuPrincipal>());
    }
}
