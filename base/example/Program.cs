// A quote window: a DataGridView shown through QuoteGridController over a QuoteTable.
// OnWindowAction plays the window host's part and no more: a small in-memory feed answers
// GetCache for the symbols it knows, and InvalidSymbol and WindowChanged are printed.
using System;
using System.Collections;
using System.Windows.Forms;
using @base;

static class Program
{
    static readonly string[] Known = { "IBM", "MSFT", "AAPL", "ORCL", "INTC", "CSCO" };
    static readonly Random Random = new Random();
    static readonly Hashtable Prices = new Hashtable();

    [STAThread]
    static void Main()
    {
        QuoteTable table = new QuoteTable();
        foreach (string heading in new[] { "Symbol", "Last", "Change", "Volume" })
            table.Headings.Add(new HeadingInfo(heading, 24));
        table.Rows.Add(new RowInfo(RowKind.LabelRow, 0, "Technology"));
        foreach (string symbol in new[] { "IBM", "MSFT", "AAPL" })
            table.Rows.Add(new RowInfo(RowKind.Symbol, table.Rows.Count, symbol));

        Form form = new Form { Text = "Quotes", Width = 560, Height = 300 };
        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToOrderColumns = true };
        form.Controls.Add(grid);
        QuoteGridController controller = new QuoteGridController(OnWindowAction, table, grid, false);
        form.FormClosing += delegate { controller.Close(); };
        Application.Run(form);
    }

    static object OnWindowAction(WindowAction action, WindowType type, object symbol)
    {
        if (action == WindowAction.GetCache)
            return Quote((string)symbol);
        if (action == WindowAction.InvalidSymbol || action == WindowAction.WindowChanged)
            Console.WriteLine("{0} {1}", action, symbol);
        return null;
    }

    // The feed: a quote of a known symbol, its price moving up or down at every call.
    static IDictionary Quote(string symbol)
    {
        int index = Array.IndexOf(Known, symbol);
        if (index < 0)
            return null;
        double open = 40 + 25 * index;
        double price = Math.Round((Prices.Contains(symbol) ? (double)Prices[symbol] : open) + Random.Next(-20, 21) / 100.0, 2);
        Prices[symbol] = price;
        Hashtable quote = new Hashtable();
        quote["Last"] = price;
        quote["Change"] = Math.Round(price - open, 2);
        quote["Volume"] = 1000 * (index + 1) + Random.Next(500);
        return quote;
    }
}
