/*
 * Drives the inventory count screen after a setup that writes one location, Sala A, logs in, and
 * adds two unlocated assets: A1/S1 Mesa with id -1 and A2/S2 Cadeira with id -2. A code or serial
 * entered on the screen loads its asset, and Ok stamps that asset as counted. The tests read the
 * stamped fields straight from the asset table of UDados.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class InventarioTests : AppTest
{
    UInventario.Inventario Inventario;

    public InventarioTests()
    {
        // This is written after AppTest has deleted the tables and before login, so the location
        // list is read from this file.
        File.WriteAllText(Table("Localizacoes"), "<MobiPat><Localizacoes><Nome>Sala A</Nome></Localizacoes></MobiPat>");
        UMenuPrincipal.MenuPrincipal lMenu = Login();
        UBens.Bens lBens = OpenBens(lMenu);
        AddAsset(lBens, "A1", "S1", "Mesa");
        AddAsset(lBens, "A2", "S2", "Cadeira");
        lBens.Close();
        Ui.Click(Ui.Get<Button>(lMenu, "Button3"));
        Inventario = Ui.Open<UInventario.Inventario>();
    }

    System.Collections.Generic.List<string> Ok(params Action<Form>[] Steps)
    {
        // Ok always picks the condition at index 1 first, which the first test expects to be
        // stored as MB.
        Ui.Get<ComboBox>(Inventario, "eSITUACAO").SelectedIndex = 1;
        return Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Inventario, "bOK")), Steps);
    }

    static DataRow Asset(string Id)
    {
        return UDados.Units.UDados.TBens.Rows.Find(Id);
    }

    [Fact]
    public void OkStampsTheCountWithNoQuestionWhenNoLocationIsChosen()
    {
        Assert.Equal("", Ui.Get<ComboBox>(Inventario, "eLOCAL").Text);
        // Entering S1 brings no message; it loads Mesa and shows its description and serial.
        Assert.Empty(Enter(Inventario, "S1"));
        Assert.Equal("Mesa, S1", Ui.Get<Label>(Inventario, "Resultado").Text);

        Assert.Empty(Ok());

        // The count date is today in yyyy-MM-dd, stored with the operator who logged in and OK set
        // to 1. The location stays empty because none was chosen.
        Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Asset("-1")["Inventario"]);
        Assert.Equal("MB", Asset("-1")["Situacao"]);
        Assert.Equal("ADMIN", Asset("-1")["Operador"]);
        Assert.Equal("1", Asset("-1")["OK"]);
        Assert.Equal("", Asset("-1")["Localiza"]);
        Assert.Contains("<OK>1</OK>", File.ReadAllText(Table("Bens")));
        // Once the count is stamped, the Ok button is hidden.
        Assert.False(Ui.Get<Button>(Inventario, "bOK").Visible);
    }

    [Fact]
    public void ALocationThatDiffersIsKeptChangedOrCancelled()
    {
        // The chosen location differs from the assets' empty one, so Ok asks whether to keep,
        // alter or cancel.
        Ui.Get<ComboBox>(Inventario, "eLOCAL").SelectedItem = "Sala A";
        const string Question = "Localização diferente!\rManter (sim), alterar (não) ou cancelar?";

        Enter(Inventario, "A1");
        // Cancel leaves the asset uncounted.
        Assert.Equal(new[] { Question }, Ok(Ui.Answer(DialogResult.Cancel)));
        Assert.Equal("", Asset("-1")["OK"]);
        // Yes counts the asset and keeps its empty location; No, answered below for A2, counts it
        // and moves it to Sala A.
        Assert.Equal(new[] { Question }, Ok(Ui.Answer(DialogResult.Yes)));
        Assert.Equal("", Asset("-1")["Localiza"]);
        Assert.Equal("1", Asset("-1")["OK"]);

        Enter(Inventario, "A2");
        Assert.Equal(new[] { Question }, Ok(Ui.Answer(DialogResult.No)));
        Assert.Equal("Sala A", Asset("-2")["Localiza"]);
    }

    [Fact]
    public void AnUnknownCodeOffersToAddItAndEditarOpensTheAsset()
    {
        Assert.Equal(new[] { "Patrimônio não encontrado!\rIncluir?" }, Enter(Inventario, "X9", Ui.Answer(DialogResult.Yes)));
        Assert.Equal("X9", Ui.Get<TextBox>(Ui.Open<UBensEdicao.BensEdicao>(), "eCODIGO").Text);

        Enter(Inventario, "A2");
        // Editar opens the editor on the asset that is loaded, here A2 with id -2.
        Ui.Click(Ui.Get<Button>(Inventario, "bEditar"));
        Assert.Equal("-2", Ui.Get<TextBox>(Ui.Open<UBensEdicao.BensEdicao>(), "eID").Text);
    }

    [Fact]
    public void ThePendingListShowsOnlyAssetsNotCountedAndLoadsTheOneClicked()
    {
        Enter(Inventario, "A1");
        // Counting A1 leaves A2 as the only pending asset.
        Ok();
        string lPending = null;
        int lRows = 0;
        Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Inventario, "Button1")), Form =>
        {
            DataGrid lGrid = Ui.Get<DataGrid>(Form, "DataGrid1");
            lRows = ((DataView)lGrid.DataSource).Count;
            lPending = (string)lGrid[0, 0];
            lGrid.CurrentRowIndex = 0;
            // Clicking the single row loads that asset back into the count screen, filling both
            // the code box and the result line.
            Ui.Click(lGrid);
        });

        Assert.Equal(1, lRows);
        Assert.Equal("Cadeira", lPending);
        Assert.Equal("A2", Ui.Get<TextBox>(Inventario, "eCODIGO").Text);
        Assert.Equal("Cadeira, S2", Ui.Get<Label>(Inventario, "Resultado").Text);

        // With every asset counted, a click in the empty list takes none.
        Ok();
        // The second Ok counted A2, so the list is empty and a click in it loads nothing.
        Ui.Dialogs(() => Ui.Click(Ui.Get<Button>(Inventario, "Button1")), Form => Ui.Click(Ui.Get<DataGrid>(Form, "DataGrid1")));
        Assert.Null(Ui.Open<UPendentes.Pendentes>());
    }
}
