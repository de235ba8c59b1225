/*
 * Runs the real program entry point on fresh tables and reads the opening screen while its message
 * loop runs. It also checks that closing that screen writes each open table back to disk.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void RunOpensTheOpeningScreenWithAdminInTheOperatorList()
    {
        // With no table files present, Run must create them, so only ADMIN is expected and both
        // files must exist afterwards.
        AppTest.DeleteTables();
        string[] lOperators = null;
        string lVersion = null;
        bool lUnregistered = false;
        // The tick comes only once Run's message loop pumps messages, and stopping at the first
        // tick reads the form just once.
        Timer lTimer = new Timer { Interval = 50 };
        lTimer.Tick += delegate
        {
            lTimer.Stop();
            UAbertura.Abertura lForm = Ui.Open<UAbertura.Abertura>();
            lOperators = Ui.Get<ComboBox>(lForm, "eNome").Items.Cast<string>().ToArray();
            lVersion = Ui.Get<Label>(lForm, "lblVersion").Text;
            lUnregistered = Ui.Get<Label>(lForm, "lblRegister").Visible && Ui.Get<Button>(lForm, "btnRegister").Visible;
            // Closing the opening screen ends Run, so the assertions below run.
            lForm.Close();
        };
        lTimer.Start();

        MobiPat.Units.MobiPat.Run();

        Assert.Equal(new[] { "ADMIN" }, lOperators);
        Assert.Equal("Versão 1.0.0.0", lVersion);
        Assert.True(lUnregistered);
        Assert.True(File.Exists(AppTest.Table("Operadores")));
        Assert.True(File.Exists(AppTest.Table("Licenca")));
    }
}

public class CloseTests : AppTest
{
    [Fact]
    public void ClosingTheOpeningScreenSavesEveryOpenTable()
    {
        string[] lOpen = { "Operadores", "Licenca", "Bens", "Codigos", "Seriais" };
        AddAsset(OpenBens(Login()), "A1", "S1", "Mesa");
        // Deleting the files first makes each exists check prove that the close wrote it anew.
        foreach (string lName in lOpen)
            File.Delete(Table(lName));

        Abertura.Close();

        foreach (string lName in lOpen)
            Assert.True(File.Exists(Table(lName)), lName);
        Assert.False(UDados.Units.UDados.ABens);
    }
}
