/*
 * Checks the location list reached through Button1 of the main menu, with Sala B and Sala A added
 * through its Novo button before each test. The grid sorts by name, so row 0 starts as Sala A. A
 * click on a row opens that location's editor, where GRAVAR renames it and EXCLUIR deletes it.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class LocaisTests : AppTest
{
    ULocaisLista.LocaisLista Lista;
    DataGrid Grid;

    public LocaisTests()
    {
        Ui.Click(Ui.Get<Button>(Login(), "Button1"));
        Lista = Ui.Open<ULocaisLista.LocaisLista>();
        Grid = Ui.Get<DataGrid>(Lista, "DataGrid1");
        // They are added out of order, so the sorted list differs from the order of entry.
        AddLocal("Sala B");
        AddLocal("Sala A");
    }

    void AddLocal(string Name)
    {
        Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Lista, "Button1")), Form =>
        {
            Ui.Get<TextBox>(Form, "eNome").Text = Name;
            Ui.Click(Ui.Get<Button>(Form, "Button1"));
        });
    }

    /// <summary>A click on a row of the list; Step gets the editor it opens.</summary>
    System.Collections.Generic.List<string> EditRow(int Row, params System.Action<Form>[] Steps)
    {
        Grid.CurrentRowIndex = Row;
        return Ui.Dialogs(() => Ui.Click(Grid), Steps);
    }

    [Fact]
    public void NovoAddsLocationsThatTheListShowsByName()
    {
        Assert.Equal("Sala A", Grid[0, 0]);
        Assert.Equal("Sala B", Grid[1, 0]);
        Assert.Contains("<Nome>Sala B</Nome>", File.ReadAllText(Table("Localizacoes")));
    }

    [Fact]
    public void GravarRenamesAndRefusesANameAlreadyThere()
    {
        string lShown = null;
        EditRow(0, Form =>
        {
            lShown = Ui.Get<TextBox>(Form, "eNome").Text;
            Ui.Get<TextBox>(Form, "eNome").Text = "Sala C";
            Ui.Click(Ui.Get<Button>(Form, "Button1"));
        });
        Assert.Equal("Sala A", lShown);
        // After the rename, Sala C sorts after Sala B.
        Assert.Equal("Sala B", Grid[0, 0]);
        Assert.Equal("Sala C", Grid[1, 0]);

        // Renaming Sala B to Sala C, which already exists, is refused; the step then closes the
        // editor, and Sala B keeps its name.
        var lMessages = EditRow(0, Form =>
        {
            Ui.Get<TextBox>(Form, "eNome").Text = "Sala C";
            Ui.Click(Ui.Get<Button>(Form, "Button1"));
            Form.Close();
        }, Ui.Answer(DialogResult.OK));
        Assert.Equal(new[] { "Local [Sala C] já cadastrado!" }, lMessages);
        Assert.Equal("Sala B", Grid[0, 0]);
    }

    [Fact]
    public void ExcluirDeletesOnlyAfterConfirmation()
    {
        var lMessages = EditRow(0, Form =>
        {
            Ui.Click(Ui.Get<Button>(Form, "btnEXCLUIR"));
            // The location being edited goes, whatever name the field now holds.
            Ui.Get<TextBox>(Form, "eNome").Text = "Sala B";
            // The first click is answered No and keeps the location; the second is answered Yes
            // and deletes it.
            Ui.Click(Ui.Get<Button>(Form, "btnEXCLUIR"));
        }, Ui.Answer(DialogResult.No), Ui.Answer(DialogResult.Yes));

        // Both questions name Sala A, the location that was opened, and not the text now in the
        // field.
        Assert.Equal(new[] { "Excluir o local [Sala A]?", "Excluir o local [Sala A]?" }, lMessages);
        Assert.Equal("Sala B", Grid[0, 0]);
        Assert.DoesNotContain("Sala A", File.ReadAllText(Table("Localizacoes")));
    }
}
