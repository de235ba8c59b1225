/*
 * Drives the asset screen and its editor through the same clicks a user makes, starting from a
 * login as ADMIN on empty tables. It checks both the in-memory tables of UDados and the XML files
 * written beside the program. New assets get negative ids counting down from -1 in the order they
 * are saved, so the first asset added in a test is -1 and the third is -3. A new asset is saved
 * only after its Incluir? question is answered Yes, while saving an asset that already exists asks
 * nothing.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class BensTests : AppTest
{
    UBens.Bens Bens;

    public BensTests()
    {
        Bens = OpenBens(Login());
    }

    static string Text(Form Form, string Name)
    {
        return Ui.Get<TextBox>(Form, Name).Text;
    }

    static void Type(Form Form, string Name, string Text)
    {
        Ui.Get<TextBox>(Form, Name).Text = Text;
    }

    /// <summary>Starts a new asset from a code that is not found.</summary>
    UBensEdicao.BensEdicao NewAsset(string Code)
    {
        // An unknown code brings a question, and answering Yes opens the editor filled in with
        // that code.
        Enter(Bens, Code, Ui.Answer(DialogResult.Yes));
        return Ui.Open<UBensEdicao.BensEdicao>();
    }

    [Fact]
    public void ACodeOrSerialOpensItsAssetAndAnUnknownOneCanBeAdded()
    {
        AddAsset(Bens, "A1", "S1", "Mesa");
        AddAsset(Bens, "A2", "S2", "Cadeira");

        // A known code brings no message and opens its asset's editor; a serial number finds its
        // asset the same way, so S2 opens Cadeira.
        Assert.Empty(Enter(Bens, "A1"));
        Assert.Equal("Mesa", Text(Ui.Open<UBensEdicao.BensEdicao>(), "eDESCRICAO"));
        Enter(Bens, "S2");
        Assert.Equal("Cadeira", Text(Ui.Open<UBensEdicao.BensEdicao>(), "eDESCRICAO"));

        // A3 is unknown, so this question is the only message, and the editor that opens has no id
        // yet but already carries the typed code.
        Assert.Equal(new[] { "Patrimônio não encontrado!\rIncluir?" }, Enter(Bens, "A3", Ui.Answer(DialogResult.Yes)));
        UBensEdicao.BensEdicao lNew = Ui.Open<UBensEdicao.BensEdicao>();
        Assert.Equal("", Text(lNew, "eID"));
        Assert.Equal("A3", Text(lNew, "eCODIGO"));
        Save(lNew, Ui.Answer(DialogResult.Yes));
        // A1 and A2 took -1 and -2, so the third asset saved gets -3.
        Assert.Equal("A3", UDados.Units.UDados.TBens.Rows.Find("-3")["Codigo"]);
    }

    [Fact]
    public void GravarSavesTheAssetWithItsCodeAndSerialAndShowsItBack()
    {
        UBensEdicao.BensEdicao lForm = NewAsset("A1");
        Type(lForm, "eNUMSERIE", "S1");
        Type(lForm, "eDESCRICAO", "Mesa");
        // The date is typed as dd/mm/yyyy and the value with a comma as decimal separator, the
        // forms the editor accepts.
        Type(lForm, "eAQUISICAO", "05/03/2024");
        Type(lForm, "eVALOR", "1234,5");
        Assert.Equal(new[] { "Incluir?" }, Save(lForm, Ui.Answer(DialogResult.Yes)));

        // On disk the date is kept as yyyy-mm-dd and the value with two decimals, so 1234,5
        // becomes 1234,50; the code and the serial each get a row in their own table, tied to the
        // asset's id.
        Assert.Contains("<Aquisicao>2024-03-05</Aquisicao>", File.ReadAllText(Table("Bens")));
        Assert.Contains("<Valor>1234,50</Valor>", File.ReadAllText(Table("Bens")));
        Assert.Contains("<Codigo>A1</Codigo>", File.ReadAllText(Table("Codigos")));
        Assert.Contains("<Codigo>S1</Codigo>", File.ReadAllText(Table("Seriais")));
        Assert.Contains("<Id>-1</Id>", File.ReadAllText(Table("Seriais")));

        // Entering the serial reopens the same asset, and the editor shows the stored values back
        // in the typed forms.
        Enter(Bens, "S1");
        lForm = Ui.Open<UBensEdicao.BensEdicao>();
        Assert.Equal("-1", Text(lForm, "eID"));
        Assert.Equal("05/03/2024", Text(lForm, "eAQUISICAO"));
        Assert.Equal("1234,50", Text(lForm, "eVALOR"));
        Type(lForm, "eCODIGO", "A9");
        Type(lForm, "eNUMSERIE", "S9");
        // Saving an existing asset asks nothing; because the code and serial changed, their old
        // rows are removed and A9 now points at id -1 in the code table and in the asset file.
        Assert.Empty(Save(lForm));
        Assert.Equal("-1", UDados.Units.UDados.TCodigos.Rows.Find("A9")["Id"]);
        Assert.Null(UDados.Units.UDados.TCodigos.Rows.Find("A1"));
        Assert.Null(UDados.Units.UDados.TSeriais.Rows.Find("S1"));
        Assert.Contains("<Codigo>A9</Codigo>", File.ReadAllText(Table("Codigos")));
        Assert.Contains("<Codigo>A9</Codigo>", File.ReadAllText(Table("Bens")));
    }

    [Fact]
    public void GravarRefusesABadDateABadValueAndACodeAndSerialThatBothDiffer()
    {
        UBensEdicao.BensEdicao lForm = NewAsset("A1");
        Type(lForm, "eAQUISICAO", "31/02/2024");
        // 31/02/2024 is not a real date, so saving stops at this message and nothing is written.
        Assert.Equal(new[] { "Data de aquisição dd/mm/yyyy inválida!" }, Save(lForm, Ui.Answer(DialogResult.OK)));
        Type(lForm, "eAQUISICAO", "");
        // An empty date passes the check; 12x is then refused as a value.
        Type(lForm, "eVALOR", "12x");
        Assert.Equal(new[] { "Valor 9999,99 inválido!" }, Save(lForm, Ui.Answer(DialogResult.OK)));
        Type(lForm, "eVALOR", "");
        // The editor was opened from code A1, and changing both the code and the serial leaves
        // nothing that matches that first entry, so it is refused.
        Type(lForm, "eCODIGO", "B1");
        Type(lForm, "eNUMSERIE", "B2");
        Assert.Equal(new[] { "Código ou Nº Série não conferem com a informação inicial!" }, Save(lForm, Ui.Answer(DialogResult.OK)));

        // None of the three attempts saved a row.
        Assert.Equal(0, UDados.Units.UDados.TBens.Rows.Count);
    }

    [Fact]
    public void ACodeOrSerialAlreadyUsedIsRefused()
    {
        AddAsset(Bens, "A1", "S1", "Mesa");
        UBensEdicao.BensEdicao lForm = NewAsset("N1");
        Type(lForm, "eCODIGO", "A1");
        // For a new asset the Incluir? question comes first and the duplicate check only after the
        // Yes, so both messages appear; the code already belongs to A1.
        Assert.Equal(new[] { "Incluir?", "Código [A1] já cadastrado!" }, Save(lForm, Ui.Answer(DialogResult.Yes), Ui.Answer(DialogResult.OK)));
        lForm = NewAsset("N2");
        Type(lForm, "eNUMSERIE", "S1");
        // The same check applies to the serial number.
        Assert.Equal(new[] { "Incluir?", "Nº Série [S1] já cadastrado!" }, Save(lForm, Ui.Answer(DialogResult.Yes), Ui.Answer(DialogResult.OK)));
        // So is an existing asset's new code that another asset already uses.
        Enter(Bens, "N2");
        Type(Ui.Open<UBensEdicao.BensEdicao>(), "eCODIGO", "A1");
        Assert.Equal(new[] { "Código [A1] já cadastrado!" }, Save(Ui.Open<UBensEdicao.BensEdicao>(), Ui.Answer(DialogResult.OK)));

        // A1 and S1 still point only at the first asset, id -1.
        Assert.Equal("-1", UDados.Units.UDados.TCodigos.Rows.Find("A1")["Id"]);
        Assert.Equal("-1", UDados.Units.UDados.TSeriais.Rows.Find("S1")["Id"]);
    }

    [Fact]
    public void TheUnregisteredCopyKeepsAtMostFiveAssets()
    {
        // Five assets reach the limit of a copy with no registration, since AppTest starts every
        // test on empty tables.
        for (int I = 1; I <= 5; I++)
            AddAsset(Bens, "A" + I, "S" + I, "Bem " + I);

        UBensEdicao.BensEdicao lForm = NewAsset("A6");
        // The sixth is refused before any Incluir? question is asked, and the table keeps its five
        // rows.
        Assert.Equal(new[] { "Cópia não registrada funcionando em modo de avaliação!" }, Save(lForm, Ui.Answer(DialogResult.OK)));
        Assert.Equal(5, UDados.Units.UDados.TBens.Rows.Count);
    }

    [Fact]
    public void TheListShowsAssetsByDescriptionAndOpensTheOneClicked()
    {
        // A click in the empty list opens nothing.
        Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Bens, "Button1")), Form => { Ui.Click(Ui.Get<DataGrid>(Form, "DataGrid1")); Form.Close(); });
        AddAsset(Bens, "A1", "S1", "Mesa");
        AddAsset(Bens, "A2", "S2", "Cadeira");
        string[] lBefore = null, lAfter = null;
        string lOpened = null;
        Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Bens, "Button1")),
            Form =>
            {
                DataGrid lGrid = Ui.Get<DataGrid>(Form, "DataGrid1");
                // Column 0 holds the description and the rows are sorted by it, so Cadeira comes
                // before Mesa.
                lBefore = new[] { (string)lGrid[0, 0], (string)lGrid[1, 0] };
                // Row 1 is Mesa, which belongs to code A1.
                lGrid.CurrentRowIndex = 1;
                Ui.Click(lGrid);
                lAfter = new[] { (string)lGrid[0, 0], (string)lGrid[1, 0] };
                Form.Close();
            },
            Form =>
            {
                lOpened = Text(Form, "eCODIGO");
                // Renaming it in the editor and saving re-sorts the open list, so Armário now
                // comes before Cadeira.
                Type(Form, "eDESCRICAO", "Armário");
                Ui.Click(Ui.Get<Button>(Form, "bOK"));
            });

        Assert.Equal(new[] { "Cadeira", "Mesa" }, lBefore);
        Assert.Equal("A1", lOpened);
        Assert.Equal(new[] { "Armário", "Cadeira" }, lAfter);
    }
}
