using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace @base
{
    /// <summary>
    /// Binds a DataGridView to a QuoteTable and reports window actions through the handler passed
    /// to the constructor.
    /// </summary>
    public class QuoteGridController : IDisposable
    {
        /// <summary>
        /// The event is private, so only this class can subscribe to it or raise it.
        /// </summary>
        private event WindowActionHandler ActionRequested;

        /// <summary>
        /// NoInlining keeps each method as a separate frame in stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }

        /// <summary>
        /// This follows the standard dispose pattern. A true argument means managed members such as
        /// the timer and the grid handlers may be released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuoteTable FindSource()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCurrentRowIndex()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetRowIndex(string symbolName)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap CreateImage(PrinterSettings printSetting)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawHeading(Graphics grap, int height, int headingIndex, int headingWidth)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSymbol(int rowIndex, string symbol)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainsSymbol(string symbol)
        {
            return false;
        }

        /// <summary>
        /// moveCheckBoxColumn is kept in the field of the same name and decides where the check-box
        /// column is placed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuoteGridController(WindowActionHandler handler, QuoteTable source, DataGridView grdView, bool moveCheckBoxColumn)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and can touch Grid
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTimerTick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetColumns()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveLayout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRowChanged(object sender, DataGridViewRowEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshSelection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSymbol(string symbol, int rowIndex)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSymbol(string symbol)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetColumnIndex(string symbolName)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindSymbolRow(string symbol)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRows()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateRows(int headingIndex)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSymbols()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSymbols(string[] symbols)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSymbols(string[] symbols)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowSymbols(int showFlag, string[] symbols)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowRows(int showFlag, string[] symbols)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int IndexOfSymbol(string symbol)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MergeSymbols(ArrayList symbols)
        {
        }

        /// <summary>
        /// Hooked to the grid's SortCompare event. Setting e.SortResult and e.Handled replaces the
        /// default cell comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
        }

        /// <summary>
        /// The result follows the Compare convention: negative, zero or positive. sortOrder decides
        /// whether it is inverted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CompareSymbols(string oldSymbol, string newSymbol, SortOrder sortOrder)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGridEnter(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGridLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The parameter named rowIndex is passed in as a column position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetColumnVisible(bool showFlag, int rowIndex)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetColumnFrozen(bool showFlag, int rowIndex)
        {
        }

        /// <summary>
        /// Each SortSetting in the array is applied in turn, so order sets the sort precedence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplySort(SortSetting[] showFlags)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSource(QuoteTable type)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasSymbol(string symbol)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }


        // Fields
        public QuoteTable Source;
        /// <summary>
        /// This is public and the same instance is used for event hookup; swapping it out leaves
        /// handlers attached to the old grid.
        /// </summary>
        public DataGridView Grid;
        private GridState state;
        /// <summary>
        /// This holds the state to return to after a transient state such as Resize or Loading
        /// ends.
        /// </summary>
        private GridState previousState;
        private Hashtable cache;
        private bool busy;
        private bool moveCheckBoxColumn;
        private string lastValue;
        /// <summary>
        /// This is set when a refresh is requested while busy, so that the refresh can run once the
        /// current work ends.
        /// </summary>
        private bool refreshPending;
        private Timer timer;
        private DateTime startTime;
        private DateTime endTime;
        private DateTime scrollTime;

    }

    [Serializable]
    public class CellEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CellEditor()
        {
        }

        // Fields
        public int Index;
        /// <summary>
        /// Index identifies the cell being edited; Editor is the in-place text box.
        /// </summary>
        public TextBox Editor;
    }

    [Serializable]
    public class RowInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RowInfo(RowKind type, int height, string text)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RowInfo Clone()
        {
            return null;
        }

        // Fields
        public RowKind Target;
        /// <summary>
        /// This is the row's position among the displayed rows, not its index in the grid.
        /// </summary>
        public int Order;
        public string Text;
    }

    [Serializable]
    public class HeadingInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeadingInfo(string text, int height)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeadingInfo(string text, Font defaultFont)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeadingInfo Clone()
        {
            return null;
        }

        // Fields
        public string Text;
        /// <summary>
        /// Size is a height in pixels. The Font overload is meant to derive it from the font.
        /// </summary>
        public int Size;
    }
}
