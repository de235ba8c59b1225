/*
 * Checks the registration dialog opened from btnRegister on the opening screen. An empty code and
 * a made-up one are both refused with the same message. The copy stays unregistered, with its
 * label shown and an empty code in the licence file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class LicenciamentoTests : AppTest
{
    [Fact]
    public void AnEmptyOrMadeUpCodeIsRefusedAndTheCopyStaysUnregistered()
    {
        Form lDialog = null;
        var lMessages = Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Abertura, "btnRegister")),
            Form =>
            {
                lDialog = Form;
                // The first click is made with the field empty, the second with a code that is not
                // a registration.
                Ui.Click(Ui.Get<Button>(Form, "Button1"));
                Ui.Get<TextBox>(Form, "eRegistro").Text = "7QX2K9PLM3";
                Ui.Click(Ui.Get<Button>(Form, "Button1"));
                Form.Close();
            },
            Ui.Answer(DialogResult.OK),
            Ui.Answer(DialogResult.OK));

        Assert.IsType<ULicenciamento.Licenciamento>(lDialog);
        Assert.Equal(new[] { "Registro inválido!", "Registro inválido!" }, lMessages);
        Assert.False(UDados.Units.UDados.RegistroOk);
        Assert.True(Ui.Get<Label>(Abertura, "lblRegister").Visible);
        Assert.Contains("<Registro />", File.ReadAllText(Table("Licenca")));
    }
}
