using System.Windows.Forms;
using Xunit;

public class SobreTests : AppTest
{
    [Fact]
    public void SobreShowsTheProductVersionAndCopyrightBeforeAndAfterLogin()
    {
        Ui.Get<MenuItem>(Abertura, "MenuItem2").PerformClick();
        USobre.Sobre lBefore = Ui.Open<USobre.Sobre>();
        Ui.Get<MenuItem>(Login(), "MenuItem1").PerformClick();
        USobre.Sobre lAfter = Ui.Open<USobre.Sobre>();

        // A second click must open a new form, so this proves the lookup after login did not just
        // return the first copy.
        Assert.NotSame(lBefore, lAfter);
        foreach (USobre.Sobre lForm in new[] { lBefore, lAfter })
        {
            Assert.Equal("MobiPat", Ui.Get<Label>(lForm, "lblProduct").Text);
            Assert.Equal("Versão 1.0.0.0", Ui.Get<Label>(lForm, "lblVersion").Text);
            Assert.Equal("© 2010-2011 Galvitix Software", Ui.Get<Label>(lForm, "lblCopyright").Text);
            Assert.NotNull(Ui.Get<PictureBox>(lForm, "bmpLogo").Image);
        }
    }
}
