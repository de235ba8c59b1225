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
}
