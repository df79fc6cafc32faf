/*
 * Drives a QuoteGridController on a shown DataGridView, both through its public methods and
 * through simulated edits, keypresses and column changes. Each test checks the grid cells, the
 * controller's source table and the actions reported to the host callback. Every test gets a fresh
 * fixture: the constructor fills an in-memory quote table for IBM and MSFT, builds a three-row
 * QuoteTable with a label row between them, and attaches the controller. Dispose closes the
 * controller before disposing the form. OnAction answers GetCache from the quote table and records
 * every other action in order, and Wait pumps messages for results that arrive later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using @base;
using Xunit;

// Windows Forms and Mono's drawing library are not made for tests drawing on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class QuoteGridTests : IDisposable
{
    // The window host's part: quotes by symbol, and every other action it is told.
    readonly Hashtable quotes = new Hashtable();
    /// <summary>
    /// Each entry is the action name, a space and the symbol, so an action with a null symbol reads
    /// "WindowChanged ".
    /// </summary>
    readonly List<string> told = new List<string>();
    readonly Form form = new Form();
    readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill };
    readonly QuoteGridController controller;

    public QuoteGridTests()
    {
        Quote("IBM", 40.5, 1200);
        Quote("MSFT", 9, 500);
        QuoteTable table = new QuoteTable();
        foreach (string heading in new[] { "Symbol", "Last", "Volume" })
            table.Headings.Add(new HeadingInfo(heading, 22));
        table.Rows.Add(new RowInfo(RowKind.Symbol, 0, "IBM"));
        table.Rows.Add(new RowInfo(RowKind.LabelRow, 1, "Banks"));
        table.Rows.Add(new RowInfo(RowKind.Symbol, 2, "MSFT"));
        form.Controls.Add(grid);
        form.Show();
        controller = new QuoteGridController(OnAction, table, grid, false);
    }

    public void Dispose()
    {
        controller.Close();
        form.Dispose();
    }

    /// <summary>
    /// A symbol missing from quotes gives null from the Hashtable indexer, so the host returns no
    /// quote for it; the ZZZ case relies on this.
    /// </summary>
    object OnAction(WindowAction action, WindowType type, object symbol)
    {
        if (action == WindowAction.GetCache)
            return quotes[symbol];
        told.Add(action + " " + symbol);
        return null;
    }

    void Quote(string symbol, double last, int volume)
    {
        quotes[symbol] = new Hashtable { { "Last", last }, { "Volume", volume } };
    }

    /// <summary>
    /// Skips the new-row placeholder. Convert.ToString turns a null cell into "", which is what
    /// label rows give in quote columns.
    /// </summary>
    string[] Column(int index)
    {
        return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[index].Value)).ToArray();
    }

    /// <summary>
    /// Column 1 is the symbol column, because the controller puts a check box column at 0.
    /// BeginEdit must succeed or the text never reaches the cell, and EndEdit commits it as a
    /// user's edit would.
    /// </summary>
    void Type(int rowIndex, string text)
    {
        grid.CurrentCell = grid.Rows[rowIndex].Cells[1];
        Assert.True(grid.BeginEdit(true));
        grid.EditingControl.Text = text;
        grid.EndEdit();
    }

    /// <summary>
    /// Pumps Windows messages until the condition holds or 10 seconds pass. It does not fail on
    /// timeout; the assertions that follow do.
    /// </summary>
    static void Wait(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done() && DateTime.Now < end)
            Application.DoEvents();
    }

    [Fact]
    public void LoadingShowsRowsQuotesAndTheirDirection()
    {
        // Grid column 0 is an unheaded check box column, so each grid index is one past its
        // Headings index. Only the quote columns are read-only.
        Assert.Equal(new[] { "", "Symbol", "Last", "Volume" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
        Assert.Equal(new[] { false, false, true, true }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.ReadOnly));
        Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns[0]);
        Assert.Equal(new[] { "IBM", "Banks", "MSFT" }, Column(1));
        Assert.Equal(new[] { "40.5", "", "9" }, Column(2));
        Assert.True(grid.Rows[1].ReadOnly);

        // Reload compares each new value with the previous one. IBM Last goes 40.5 to 41 (Up), IBM
        // Volume stays 1200 (Even), and MSFT Last goes 9 to 8.5 (Down).
        Quote("IBM", 41, 1200);
        Quote("MSFT", 8.5, 700);
        controller.Reload();
        Assert.Equal("41", grid.Rows[0].Cells[2].Value.ToString());
        Assert.Equal(@byte.Direction.Up, grid.Rows[0].Cells[2].Tag);
        Assert.Equal(@byte.Direction.Even, grid.Rows[0].Cells[3].Tag);
        Assert.Equal(@byte.Direction.Down, grid.Rows[2].Cells[2].Tag);
    }

    [Fact]
    public void SetAddAndMergeSymbolsChangeTheRowsAndTellTheHost()
    {
        // Symbols are trimmed and uppercased, and blanks and repeats are dropped. IBM is removed
        // and reported; MSFT is kept without a report; AAPL is added once. The label row survives.
        controller.SetSymbols(new[] { " msft", "aapl", "AAPL", "" });
        Assert.Equal(new[] { "Banks", "MSFT", "AAPL" }, Column(1));
        Assert.Equal(new[] { "RemoveSymbol IBM", "AddSymbol AAPL" }, told);

        told.Clear();
        // MSFT is already present, so only IBM is added. MergeSymbols appends ORCL. AAPL and ORCL
        // have no quote, so their Last cells are empty.
        controller.AddSymbols(new[] { "ibm", "MSFT" });
        controller.MergeSymbols(new ArrayList { "ORCL" });
        Assert.Equal(new[] { "Banks", "MSFT", "AAPL", "IBM", "ORCL" }, Column(1));
        Assert.Equal(new[] { "AddSymbol IBM", "AddSymbol ORCL" }, told);
        Assert.Equal(new[] { "", "9", "", "40.5", "" }, Column(2));
        // Lookups ignore case, and GetRowIndex gives the grid row index.
        Assert.True(controller.ContainsSymbol("orcl"));
        Assert.Equal(4, controller.GetRowIndex("ORCL"));
    }

    [Fact]
    public void ATypedSymbolLoadsAndOneNeverQuotedIsInvalid()
    {
        Quote("ORCL", 20, 100);
        // A symbol typed into the new row is normalised to ORCL and reported later, hence the
        // Wait.
        Type(grid.NewRowIndex, " orcl ");
        Wait(() => told.Count > 0);
        Assert.Equal(new[] { "IBM", "Banks", "MSFT", "ORCL" }, Column(1));
        Assert.Equal("20", Column(2)[3]);

        Quote("AAPL", 90, 300);
        // Overwriting an existing symbol reports the old one's removal before the new one's
        // addition, already reported once Type returns.
        Type(0, "aapl");
        Assert.Equal(new[] { "AddSymbol ORCL", "RemoveSymbol IBM", "AddSymbol AAPL" }, told);
        Assert.Equal(new[] { "AAPL", "Banks", "MSFT", "ORCL" }, Column(1));
        Assert.Equal("90", Column(2)[0]);

        told.Clear();
        // ZZZ has no quote. Its row appears and is reported first; then the host is told
        // InvalidSymbol, and the row is removed from both the grid and the source.
        Type(grid.NewRowIndex, "zzz");
        Wait(() => told.Count > 0);
        Assert.Equal("ZZZ", Column(1)[4]);
        Wait(() => told.Count > 1);
        Assert.Equal(new[] { "AddSymbol ZZZ", "InvalidSymbol ZZZ", "RemoveSymbol ZZZ" }, told);
        Assert.Equal(new[] { "AAPL", "Banks", "MSFT", "ORCL" }, Column(1));
        Assert.Equal(new[] { "AAPL", "Banks", "MSFT", "ORCL" }, controller.FindSource().Rows.Select(r => r.Text));
    }

    [Fact]
    public void DeleteRemovesTheSelectedSymbolRows()
    {
        grid.ClearSelection();
        grid.Rows[0].Selected = grid.Rows[1].Selected = true;
        // OnKeyUp is protected, so reflection raises the Delete key-up. The selection includes the
        // Banks label row, which stays and is not reported.
        typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
        Assert.Equal(new[] { "Banks", "MSFT" }, Column(1));
        Assert.Equal(new[] { "RemoveSymbol IBM" }, told);
    }

    [Fact]
    public void ABlankOrRepeatedSymbolTypedAndUnknownNames()
    {
        // A symbol already in another row is rejected; the cell keeps IBM and nothing is reported.
        // A blank entry then removes the row.
        Type(0, "msft");
        Assert.Equal("IBM", Column(1)[0]);
        Type(0, "  ");
        Wait(() => told.Count > 0);
        Assert.Equal(new[] { "Banks", "MSFT" }, Column(1));
        Assert.Equal(new[] { "RemoveSymbol IBM" }, told);
        Assert.False(controller.ContainsSymbol("IBM"));
        Assert.Equal(-1, controller.GetRowIndex("IBM"));
        // Label row text and unknown headings are not found, giving -1.
        Assert.Equal(-1, controller.GetRowIndex("Banks"));
        Assert.Equal(-1, controller.GetColumnIndex("Open"));
    }

    [Fact]
    public void ColumnsHideFreezeMoveAndResizeTellTheHost()
    {
        // Display order, width, visibility and freezing each report WindowChanged with no symbol;
        // ">= 4" allows extra reports. The moved Volume heading comes second in Headings.
        grid.Columns[3].DisplayIndex = 1;
        grid.Columns[2].Width += 20;
        controller.SetColumnVisible(false, 2);
        controller.SetColumnFrozen(true, 1);
        Assert.False(grid.Columns[2].Visible);
        Assert.True(grid.Columns[1].Frozen);
        Assert.True(told.Count >= 4 && told.All(t => t == "WindowChanged "));
        Assert.Equal(new[] { "Symbol", "Volume", "Last" }, controller.FindSource().Headings.Select(h => h.Text));
    }

    [Fact]
    public void ApplySortOrdersByEachSettingInTurn()
    {
        // Last descending, then Symbol ascending: ORCL 100, IBM 40.5, then AAPL and MSFT tied at 9
        // and ordered by symbol. The unquoted label row ends last, and Order is renumbered 0 to 4.
        Quote("AAPL", 9, 300);
        Quote("ORCL", 100, 100);
        controller.AddSymbols(new[] { "ORCL", "AAPL" });
        controller.ApplySort(new[]
        {
            new SortSetting { Column = 2, Order = SortOrder.Descending },
            new SortSetting { Column = 1, Order = SortOrder.Ascending }
        });
        string[] sorted = { "ORCL", "IBM", "AAPL", "MSFT", "Banks" };
        Assert.Equal(sorted, Column(1));
        Assert.Equal(sorted, controller.Source.Rows.Select(r => r.Text));
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, controller.Source.Rows.Select(r => r.Order));
        Assert.Equal(RowKind.LabelRow, controller.Source.Rows[4].Target);
        Assert.Equal("WindowChanged ", told.Last());
    }

    [Fact]
    public void CheckBoxesMirrorTheSelection()
    {
        // Selecting a row ticks its check box. Ticking a box and calling RefreshSelection selects
        // that row in addition to the current selection.
        grid.ClearSelection();
        grid.Rows[2].Selected = true;
        Assert.Equal(new[] { "False", "False", "True" }, Column(0));

        grid.Rows[0].Cells[0].Value = true;
        controller.RefreshSelection();
        Assert.Equal(new[] { 0, 2 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
    }

    [Fact]
    public void CreateImageDrawsTheHeadingsAcrossThePage()
    {
        PrinterSettings printer = new PrinterSettings();
        PageSettings page = printer.DefaultPageSettings;
        using (Bitmap image = controller.CreateImage(printer))
        {
            // Width is the default paper width less both margins. Height is the header plus one
            // row height for each of the three rows.
            Assert.Equal(page.PaperSize.Width - page.Margins.Left - page.Margins.Right, image.Width);
            Assert.Equal(grid.ColumnHeadersHeight + 3 * grid.Rows[0].Height, image.Height);
            // A non-white pixel in the header band shows that the headings were drawn.
            Assert.NotEqual(Color.White.ToArgb(), image.GetPixel(image.Width / 6, grid.ColumnHeadersHeight / 2).ToArgb());
        }
    }
}
