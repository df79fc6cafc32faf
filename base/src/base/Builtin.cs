/*
 * Keeps a DataGridView of quotes in step with a QuoteTable of headings and rows, and passes symbol
 * adds, removals, quote lookups and layout changes to the host through a WindowActionHandler
 * callback. User edits, the Delete key and check-box clicks change Source.Rows and the grid rows
 * together through LoadSymbol, ShowSymbols and ShowRows. A one-second timer pulls each symbol's
 * quote from the host into the cells and a cache, and marks each value as up, down or even against
 * the previous quote. The busy flag is raised around changes this class makes, so the grid's
 * events don't treat them as user edits. SaveLayout writes column and row order back into the
 * table. Close or Dispose stops the timer and detaches the grid handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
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
            state = GridState.Closing;
            // The layout is saved while the grid is still hooked up, so Source holds the final
            // column and row order before Dispose stops the timer.
            SaveLayout();
            Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// This follows the standard dispose pattern. A true argument means managed members such as
        /// the timer and the grid handlers may be released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            // The timer is stopped first, so no later tick can reach the grid once the handlers
            // are gone.
            timer.Stop();
            timer.Dispose();
            Grid.SelectionChanged -= OnSelectionChanged;
            Grid.CellBeginEdit -= OnCellBeginEdit;
            Grid.CellMouseUp -= OnCellMouseUp;
            Grid.ColumnDisplayIndexChanged -= OnColumnChanged;
            Grid.ColumnWidthChanged -= OnColumnChanged;
            Grid.RowHeightChanged -= OnRowChanged;
            Grid.KeyUp -= OnKeyUp;
            Grid.CellValueChanged -= OnCellValueChanged;
            Grid.SortCompare -= OnSortCompare;
            Grid.Enter -= OnGridEnter;
            Grid.Leave -= OnGridLeave;
            Grid.CellPainting -= OnCellPainting;
            // With the event cleared, Request returns null instead of calling the host.
            ActionRequested = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuoteTable FindSource()
        {
            // Saving first means the returned table carries the current column order, row order
            // and edits, not the state from the last load.
            SaveLayout();
            return Source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCurrentRowIndex()
        {
            // -1 means the grid has no current cell.
            return Grid.CurrentCell == null ? -1 : Grid.CurrentCell.RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload()
        {
            // busy stays true for the whole rebuild. Column and row changes made here raise no
            // WindowChanged requests, and symbol cells filled here are not taken for user edits.
            busy = true;
            ResetColumns();
            LoadRows();
            FillSymbols();
            busy = false;
            // A tick that found busy set only raised refreshPending, so it is replayed once here
            // to run its CheckQuote work.
            if (refreshPending)
            {
                refreshPending = false;
                OnTimerTick(timer, EventArgs.Empty);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetRowIndex(string symbolName)
        {
            return FindSymbolRow(symbolName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bitmap CreateImage(PrinterSettings printSetting)
        {
            List<DataGridViewColumn> columns = VisibleColumns();
            PageSettings page = printSetting.DefaultPageSettings;
            // The printable width is the paper width less the side margins, taking the paper
            // height when landscape, and these page units are used directly as pixels. For
            // example, a width of 850 with margins of 100 gives 650.
            int width = (page.Landscape ? page.PaperSize.Height : page.PaperSize.Width) - page.Margins.Left - page.Margins.Right;
            // Every visible column gets the same width: 650 over 4 columns gives 162 each, and the
            // last 2 pixels stay blank.
            int headingWidth = width / columns.Count;
            int height = Grid.ColumnHeadersHeight;
            // This first pass only adds the header height to the heights of the visible rows to
            // size the bitmap; the new-row placeholder is left out.
            int top = height;
            foreach (DataGridViewRow row in Grid.Rows)
                if (row.Visible && !row.IsNewRow)
                    top += row.Height;
            Bitmap image = new Bitmap(width, top);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                for (int i = 0; i < columns.Count; i++)
                    DrawHeading(graphics, height, i, headingWidth);
                top = height;
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    if (!row.Visible || row.IsNewRow)
                        continue;
                    for (int i = 0; i < columns.Count; i++)
                    {
                        // Width and height are one less because DrawRectangle outlines one pixel
                        // beyond the given size, which keeps each box inside its slot.
                        // columns[i].Index is the grid index, so each value comes from the right
                        // cell whatever the display order.
                        Rectangle box = new Rectangle(i * headingWidth, top, headingWidth - 1, row.Height - 1);
                        graphics.DrawRectangle(Pens.Gray, box);
                        graphics.DrawString(Convert.ToString(row.Cells[columns[i].Index].Value), Grid.Font, Brushes.Black, box);
                    }
                    top += row.Height;
                }
            }
            return image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawHeading(Graphics graphics, int height, int headingIndex, int headingWidth)
        {
            Rectangle box = new Rectangle(headingIndex * headingWidth, 0, headingWidth - 1, height - 1);
            graphics.FillRectangle(Brushes.LightGray, box);
            graphics.DrawRectangle(Pens.Black, box);
            // VisibleColumns is rebuilt on each call and returns the same order as in CreateImage,
            // so headingIndex lines up with the cell columns.
            graphics.DrawString(VisibleColumns()[headingIndex].HeaderText, Grid.Font, Brushes.Black, box);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSymbol(int rowIndex, string symbol)
        {
            // busy keeps the cell writes below from re-entering OnCellValueChanged.
            busy = true;
            DataGridViewRow row = Grid.Rows[rowIndex];
            row.Tag = RowKind.Symbol;
            foreach (DataGridViewCell cell in row.Cells)
            {
                // The check-box cell keeps its state, and the symbol cell is overwritten next.
                // Every other value and direction tag is cleared, so the old symbol's quote is not
                // shown beside the new one.
                if (cell.ColumnIndex != SymbolColumn && !(cell.OwningColumn is DataGridViewCheckBoxColumn))
                    cell.Value = cell.Tag = null;
            }
            row.Cells[SymbolColumn].Value = symbol;
            busy = false;

            // lastValue holds the symbol cell's text from before the edit. If that symbol is not
            // in Source, the row is new and is appended with its grid index as order. Otherwise
            // the existing RowInfo is renamed in place, the old symbol's cache entry is dropped
            // and the host is asked to remove it.
            string oldSymbol = Convert.ToString(lastValue).Trim().ToUpper();
            int index = IndexOfSymbol(oldSymbol);
            if (index < 0)
            {
                Source.Rows.Add(new RowInfo(RowKind.Symbol, rowIndex, symbol));
                return;
            }
            Source.Rows[index].Text = symbol;
            cache.Remove(oldSymbol);
            Request(WindowAction.RemoveSymbol, oldSymbol);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainsSymbol(string symbol)
        {
            return HasSymbol(symbol);
        }

        /// <summary>
        /// moveCheckBoxColumn is kept in the field of the same name and decides where the check-box
        /// column is placed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuoteGridController(WindowActionHandler handler, QuoteTable source, DataGridView grdView, bool moveCheckBoxColumn)
        {
            // The handler is attached before Reload, so the GetCache requests made while loading
            // reach the host.
            ActionRequested += handler;
            Source = source;
            Grid = grdView;
            this.moveCheckBoxColumn = moveCheckBoxColumn;
            cache = new Hashtable();
            // InitialLoading covers the Reload below and becomes None once loading ends.
            state = GridState.InitialLoading;
            Grid.SelectionChanged += OnSelectionChanged;
            Grid.CellBeginEdit += OnCellBeginEdit;
            Grid.CellMouseUp += OnCellMouseUp;
            Grid.ColumnDisplayIndexChanged += OnColumnChanged;
            Grid.ColumnWidthChanged += OnColumnChanged;
            Grid.RowHeightChanged += OnRowChanged;
            Grid.KeyUp += OnKeyUp;
            Grid.CellValueChanged += OnCellValueChanged;
            Grid.SortCompare += OnSortCompare;
            Grid.Enter += OnGridEnter;
            Grid.Leave += OnGridLeave;
            Grid.CellPainting += OnCellPainting;
            // The timer starts before Reload. Its ticks every 1000 milliseconds drive the quote
            // refresh and the CheckQuote deadline.
            timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += OnTimerTick;
            timer.Start();
            Reload();
            state = GridState.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (busy)
                return;
            // The check-box column is last when moved and first otherwise, matching where
            // ResetColumns inserted it.
            int checkBoxColumn = moveCheckBoxColumn ? Grid.Columns.Count - 1 : 0;
            // A click on a box leaves the boxes to OnCellMouseUp, which selects the checked rows.
            if (Control.MouseButtons != MouseButtons.None && Grid.CurrentCell != null && Grid.CurrentCell.ColumnIndex == checkBoxColumn)
                return;
            // Each box mirrors whether its row is selected, so selection made by keyboard or row
            // header shows in the boxes.
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (!row.IsNewRow)
                    row.Cells[checkBoxColumn].Value = row.Selected;
            }
        }

        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and can touch Grid
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTimerTick(object sender, EventArgs e)
        {
            // A tick while busy only sets refreshPending, which Reload replays.
            if (busy)
            {
                refreshPending = true;
                return;
            }
            // LoadSymbol enters CheckQuote when a new symbol has no quote yet. Each tick retries
            // the quote for every uncached symbol in Source and sorts the symbols into quoted and
            // missing.
            if (state == GridState.CheckQuote)
            {
                List<string> quoted = new List<string>();
                List<string> missing = new List<string>();
                foreach (RowInfo row in Source.Rows)
                {
                    if (row.Target == RowKind.Symbol)
                    {
                        if (!cache.ContainsKey(row.Text))
                            UpdateSymbol(row.Text);
                        (cache.ContainsKey(row.Text) ? quoted : missing).Add(row.Text);
                    }
                }
                // The check ends when every symbol has a quote or the three-second deadline
                // passes. A symbol typed at 10:00:00 is retried on each tick until 10:00:03. If it
                // still has no quote, the host is told it is invalid, and ShowSymbols with only
                // the quoted list removes it from Source and the grid.
                if (missing.Count == 0 || DateTime.Now >= endTime)
                {
                    foreach (string symbol in missing)
                        Request(WindowAction.InvalidSymbol, symbol);
                    ShowSymbols(0, quoted.ToArray());
                    // previousState is the state held before the first pending symbol, so
                    // overlapping loads return to it and not to CheckQuote.
                    state = previousState;
                }
            }
            // Every symbol row is refreshed on each tick, which also renews its up, down and even
            // tags.
            FillSymbols();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetColumns()
        {
            Grid.Columns.Clear();
            Grid.AllowUserToAddRows = true;
            // The grid itself can't delete rows. The Delete key is handled in OnKeyUp, which
            // removes the symbols from Source as well.
            Grid.AllowUserToDeleteRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 4 is the least header height; the tallest HeadingInfo.Size raises it.
            int height = 4;
            foreach (HeadingInfo heading in Source.Headings)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = heading.Text;
                column.Tag = heading;
                // Only the first heading's column, the symbol column, is editable. The check-box
                // column is not added yet, so Count is 0 only for the first heading.
                column.ReadOnly = Grid.Columns.Count > 0;
                Grid.Columns.Add(column);
                height = Math.Max(height, heading.Size);
            }
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
            checkBoxColumn.Width = 24;
            // With headings Symbol, Last and Change, the grid becomes check, Symbol, Last, Change,
            // or Symbol, Last, Change, check when moved. This is why SymbolColumn is 1 or 0.
            Grid.Columns.Insert(moveCheckBoxColumn ? Grid.Columns.Count : 0, checkBoxColumn);
            Grid.ColumnHeadersHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveLayout()
        {
            // Only heading columns are kept, which leaves out the check-box column. The symbol
            // column sorts as -1, so it stays first and editable on the next ResetColumns; the
            // rest follow their display order.
            Source.Headings = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Tag is HeadingInfo)
                .OrderBy(c => c.Index == SymbolColumn ? -1 : c.DisplayIndex).Select(c => (HeadingInfo)c.Tag).ToList();
            List<RowInfo> rows = new List<RowInfo>();
            int order = 0;
            // Rows are saved in grid order, so a sort done in the grid becomes Source's row order.
            foreach (DataGridViewRow row in Grid.Rows)
            {
                // Rows without a LabelRow tag count as symbols, including rows the user typed in.
                RowKind kind = RowKind.LabelRow.Equals(row.Tag) ? RowKind.LabelRow : RowKind.Symbol;
                string text = Convert.ToString(row.Cells[SymbolColumn].Value);
                if (row.IsNewRow || (kind == RowKind.Symbol && text.Trim().Length == 0))
                    continue;
                rows.Add(new RowInfo(kind, order, text));
                // Order advances only after a visible row, so hidden rows share the next visible
                // row's number: visible A, hidden B and visible C get 0, 1 and 1.
                if (row.Visible)
                    order++;
            }
            Source.Rows = rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = Grid.Rows[e.RowIndex];
            // Editing is allowed in check-box cells and in the symbol cell of a symbol row. Edits
            // in every other cell, and in any label row, are cancelled.
            e.Cancel = !(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                && (e.ColumnIndex != SymbolColumn || RowKind.LabelRow.Equals(row.Tag));
            // The text from before the edit is kept, for OnCellValueChanged and SetSymbol to
            // compare against or restore.
            lastValue = Convert.ToString(row.Cells[e.ColumnIndex].Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // EndEdit commits the click, so RefreshSelection reads the box's new value.
                Grid.EndEdit();
                RefreshSelection();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColumnChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column moves and resizes tell the host the window changed, except during a busy
            // rebuild.
            if (!busy)
                Request(WindowAction.WindowChanged, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRowChanged(object sender, DataGridViewRowEventArgs e)
        {
            if (!busy)
                Request(WindowAction.WindowChanged, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // A Delete pressed while a cell is being edited is left to the editor.
            if (e.KeyCode != Keys.Delete || Grid.IsCurrentCellInEditMode)
                return;
            // Every unselected symbol row is kept, and label rows are never removed. ShowSymbols
            // in replace mode drops the selected symbols from Source, the cache, the host and the
            // grid.
            List<string> kept = new List<string>();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (!row.Selected && !row.IsNewRow && !RowKind.LabelRow.Equals(row.Tag))
                    kept.Add(Convert.ToString(row.Cells[SymbolColumn].Value));
            }
            ShowSymbols(0, kept.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshSelection()
        {
            int checkBoxColumn = moveCheckBoxColumn ? Grid.Columns.Count - 1 : 0;
            // Checked rows are collected before ClearSelection, because clearing raises
            // SelectionChanged, which can reset each box to its row's now-cleared selection.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if (true.Equals(row.Cells[checkBoxColumn].Value))
                    rows.Add(row);
            }
            Grid.ClearSelection();
            foreach (DataGridViewRow row in rows)
                row.Selected = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only symbol-cell changes are handled, and busy filters out the changes this class
            // makes.
            if (busy || e.RowIndex < 0 || e.ColumnIndex != SymbolColumn)
                return;
            if (Grid.Rows[e.RowIndex].IsNewRow)
            {
                // Mono tells of a symbol typed into the new row before it commits the row.
                Grid.BeginInvoke(new MethodInvoker(delegate { OnCellValueChanged(sender, e); }));
                return;
            }
            DataGridViewCell cell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Both symbols are trimmed and upper-cased, which matches how ShowSymbols stores
            // symbols.
            string symbol = Convert.ToString(cell.Value).Trim().ToUpper();
            string oldSymbol = Convert.ToString(lastValue).Trim().ToUpper();
            // Three cases follow: a cleared symbol removes the old one, a blank or duplicate entry
            // is put back to lastValue, and a new symbol is loaded.
            if (symbol.Length == 0 && oldSymbol.Length > 0)
            {
                List<string> kept = new List<string>();
                foreach (RowInfo row in Source.Rows)
                {
                    // The list comes from Source because the grid cell already holds the empty
                    // value.
                    if (row.Target == RowKind.Symbol && !string.Equals(row.Text.Trim(), oldSymbol, StringComparison.OrdinalIgnoreCase))
                        kept.Add(row.Text);
                }
                // The row goes once the edit that raised this event has ended.
                Grid.BeginInvoke(new MethodInvoker(delegate { ShowSymbols(0, kept.ToArray()); }));
            }
            else if (symbol.Length == 0 || HasSymbol(symbol))
            {
                // busy stops the restoring write from raising this handler again.
                busy = true;
                cell.Value = lastValue;
                busy = false;
            }
            else
            {
                LoadSymbol(symbol, e.RowIndex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSymbol(string symbol, int rowIndex)
        {
            // SetSymbol writes the upper-cased symbol and records it in Source before the host is
            // asked to add it and for its quote.
            SetSymbol(rowIndex, symbol);
            Request(WindowAction.AddSymbol, symbol);
            UpdateSymbol(symbol);
            // A quote that is already available ends the load; otherwise CheckQuote lets the timer
            // retry it.
            if (cache.ContainsKey(symbol))
                return;
            // previousState is saved only on entry. A second symbol typed during a check keeps the
            // first saved state but pushes the deadline back.
            if (state != GridState.CheckQuote)
            {
                previousState = state;
                state = GridState.CheckQuote;
            }
            startTime = DateTime.Now;
            // The deadline is three seconds after the latest load.
            endTime = startTime.AddSeconds(3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSymbol(string symbol)
        {
            // The host answers GetCache with a dictionary of field names to values. Any other
            // answer is ignored, and so is a symbol without a grid row.
            IDictionary quote = Request(WindowAction.GetCache, symbol) as IDictionary;
            int rowIndex = FindSymbolRow(symbol);
            if (quote == null || rowIndex < 0)
                return;
            // before is this symbol's previous quote. On the first quote it is null, and every
            // cell is marked Even.
            IDictionary before = cache[symbol] as IDictionary;
            foreach (DictionaryEntry field in quote)
            {
                // Fields map to columns by exact header text. Unknown fields and the symbol column
                // are skipped.
                int columnIndex = GetColumnIndex(Convert.ToString(field.Key));
                if (columnIndex < 0 || columnIndex == SymbolColumn)
                    continue;
                DataGridViewCell cell = Grid.Rows[rowIndex].Cells[columnIndex];
                double newValue, oldValue;
                // Direction compares the field as numbers: 10.5 after 10.2 gives Up and 10.2 after
                // 10.5 gives Down. Equal values, and text that does not parse as a number, give
                // Even.
                if (before != null && double.TryParse(Convert.ToString(field.Value), out newValue)
                    && double.TryParse(Convert.ToString(before[field.Key]), out oldValue) && newValue != oldValue)
                    cell.Tag = newValue > oldValue ? global::@byte.Direction.Up : global::@byte.Direction.Down;
                else
                    cell.Tag = global::@byte.Direction.Even;
                cell.Value = field.Value;
            }
            // A copy is stored, so later changes to the host's dictionary don't alter the baseline
            // for the next comparison.
            cache[symbol] = new Hashtable(quote);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetColumnIndex(string fieldName)
        {
            foreach (DataGridViewColumn column in Grid.Columns)
            {
                // == is an ordinal, case-sensitive match, and the first matching column wins.
                if (column.HeaderText == fieldName)
                    return column.Index;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindSymbolRow(string symbol)
        {
            foreach (DataGridViewRow row in Grid.Rows)
            {
                // Label rows and the new-row placeholder are skipped, and symbols match trimmed
                // and ignoring case.
                if (!row.IsNewRow && !RowKind.LabelRow.Equals(row.Tag)
                    && string.Equals(Convert.ToString(row.Cells[SymbolColumn].Value).Trim(), symbol.Trim(), StringComparison.OrdinalIgnoreCase))
                    return row.Index;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRows()
        {
            Grid.Rows.Clear();
            // Row text goes into the symbol column.
            CreateRows(SymbolColumn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateRows(int headingIndex)
        {
            // Order values are not used here, so rows appear in the list's order.
            foreach (RowInfo info in Source.Rows)
            {
                DataGridViewRow row = Grid.Rows[Grid.Rows.Add()];
                row.Cells[headingIndex].Value = info.Text;
                row.Tag = info.Target;
                // Label rows are read-only, and OnCellBeginEdit also blocks their edits by tag.
                row.ReadOnly = info.Target == RowKind.LabelRow;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSymbols()
        {
            foreach (RowInfo row in Source.Rows)
            {
                if (row.Target == RowKind.Symbol)
                    UpdateSymbol(row.Text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSymbols(string[] symbols)
        {
            // 0 replaces the list, so symbols not in the array are removed.
            ShowSymbols(0, symbols);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSymbols(string[] symbols)
        {
            // 1 only adds and leaves existing symbols in place.
            ShowSymbols(1, symbols);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowSymbols(int showFlag, string[] symbols)
        {
            List<string> shown = new List<string>();
            foreach (string text in symbols)
            {
                // Symbols are trimmed and upper-cased, blanks are dropped and duplicates kept
                // once, so " abc" and "ABC" become one ABC.
                string symbol = text.Trim().ToUpper();
                if (symbol.Length > 0 && !shown.Contains(symbol))
                    shown.Add(symbol);
            }
            // The loop runs only in replace mode. It walks backwards so that RemoveAt does not
            // shift rows still to be checked.
            for (int i = Source.Rows.Count - 1; showFlag == 0 && i >= 0; i--)
            {
                RowInfo row = Source.Rows[i];
                if (row.Target == RowKind.Symbol && !shown.Contains(row.Text.Trim().ToUpper()))
                {
                    Source.Rows.RemoveAt(i);
                    cache.Remove(row.Text);
                    Request(WindowAction.RemoveSymbol, row.Text);
                }
            }
            foreach (string symbol in shown)
            {
                if (!HasSymbol(symbol))
                {
                    // New symbols go to the end of Source with their position as order, and the
                    // host is asked to add them. Symbols already present send no request.
                    Source.Rows.Add(new RowInfo(RowKind.Symbol, Source.Rows.Count, symbol));
                    Request(WindowAction.AddSymbol, symbol);
                }
            }
            ShowRows(showFlag, shown.ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowRows(int showFlag, string[] symbols)
        {
            // Replace mode removes grid symbol rows that are missing from the list; label rows and
            // the placeholder stay.
            for (int i = Grid.Rows.Count - 1; showFlag == 0 && i >= 0; i--)
            {
                DataGridViewRow row = Grid.Rows[i];
                string symbol = Convert.ToString(row.Cells[SymbolColumn].Value).Trim().ToUpper();
                if (!row.IsNewRow && !RowKind.LabelRow.Equals(row.Tag) && Array.IndexOf(symbols, symbol) < 0)
                    Grid.Rows.RemoveAt(i);
            }
            // busy is needed while the symbol cells are filled. Without it, OnCellValueChanged
            // would find each symbol already in Source and write lastValue back over it.
            busy = true;
            List<string> added = new List<string>();
            foreach (string symbol in symbols)
            {
                if (FindSymbolRow(symbol) < 0)
                {
                    DataGridViewRow row = Grid.Rows[Grid.Rows.Add()];
                    row.Cells[SymbolColumn].Value = symbol;
                    row.Tag = RowKind.Symbol;
                    added.Add(symbol);
                }
            }
            busy = false;
            // Quotes are requested once busy is cleared, one for each added row.
            foreach (string symbol in added)
                UpdateSymbol(symbol);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int IndexOfSymbol(string symbol)
        {
            for (int i = 0; i < Source.Rows.Count; i++)
            {
                // This returns the index in Source.Rows of the first symbol row that matches,
                // trimmed and ignoring case, or -1.
                if (Source.Rows[i].Target == RowKind.Symbol && string.Equals(Source.Rows[i].Text.Trim(), symbol.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MergeSymbols(ArrayList symbols)
        {
            // ToArray(typeof(string)) throws InvalidCastException if any element is not a string.
            AddSymbols((string[])symbols.ToArray(typeof(string)));
        }

        /// <summary>
        /// Hooked to the grid's SortCompare event. Setting e.SortResult and e.Handled replaces the
        /// default cell comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Values are compared ascending here, as numbers when both parse.
            e.SortResult = CompareValues(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2), SortOrder.Ascending);
            e.Handled = true;
        }

        /// <summary>
        /// The result follows the Compare convention: negative, zero or positive. sortOrder decides
        /// whether it is inverted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CompareValues(string text1, string text2, SortOrder sortOrder)
        {
            double value1, value2;
            // Numbers compare by value and anything else as case-insensitive text, so "9" sorts
            // before "10", the reverse of plain text order.
            int result = double.TryParse(text1, out value1) && double.TryParse(text2, out value2)
                ? value1.CompareTo(value2) : string.Compare(text1, text2, true);
            // Descending negates the result, which lets ApplySort sort each column its own way.
            return sortOrder == SortOrder.Descending ? -result : result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGridEnter(object sender, EventArgs e)
        {
            // Entering the grid makes the selection match the check boxes.
            RefreshSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGridLeave(object sender, EventArgs e)
        {
            // Leaving the grid commits any open edit, so OnCellValueChanged sees it.
            Grid.EndEdit();
        }

        /// <summary>
        /// columnIndex is the column's position in the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetColumnVisible(bool visible, int columnIndex)
        {
            // The index counts the check-box column, so heading positions are one higher unless
            // the check-box column is moved.
            Grid.Columns[columnIndex].Visible = visible;
            Request(WindowAction.WindowChanged, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetColumnFrozen(bool frozen, int columnIndex)
        {
            Grid.Columns[columnIndex].Frozen = frozen;
            Request(WindowAction.WindowChanged, null);
        }

        /// <summary>
        /// Each SortSetting in the array is applied in turn, so order sets the sort precedence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplySort(SortSetting[] sortSettings)
        {
            // The comparer tries each setting in turn and returns at the first column where the
            // two rows differ. An empty array makes all rows equal.
            Grid.Sort(Comparer<object>.Create(delegate(object x, object y)
            {
                foreach (SortSetting setting in sortSettings)
                {
                    int result = CompareValues(Convert.ToString(((DataGridViewRow)x).Cells[setting.Column].Value),
                        Convert.ToString(((DataGridViewRow)y).Cells[setting.Column].Value), setting.Order);
                    if (result != 0)
                        return result;
                }
                return 0;
            }));
            // Saving afterwards writes the sorted order into Source.Rows.
            SaveLayout();
            Request(WindowAction.WindowChanged, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSource(QuoteTable source)
        {
            // The grid handlers stay attached; only the table changes, and the grid is rebuilt
            // from it.
            Source = source;
            Reload();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasSymbol(string symbol)
        {
            // This checks Source.Rows, not the grid rows.
            return IndexOfSymbol(symbol) >= 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have an index of -1 and keep the default painting.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // The colours of xTrend.ChartWindowSetting's colorPositive and colorNegative.
            object direction = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
            // Even and null tags leave the style as it is. The selection colour is set as well, so
            // the colour also shows in selected rows.
            if (global::@byte.Direction.Up.Equals(direction))
                e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.FromArgb(0, 255, 33);
            else if (global::@byte.Direction.Down.Equals(direction))
                e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Red;
        }


        /// <summary>
        /// The grid index of the symbol column: Headings[0], after the check-box column unless
        /// that is moved to the end.
        /// </summary>
        private int SymbolColumn
        {
            get { return moveCheckBoxColumn ? 0 : 1; }
        }

        private object Request(WindowAction action, object symbol)
        {
            // This returns null when no handler is attached, as after Dispose.
            return ActionRequested == null ? null : ActionRequested(action, WindowType.Quote, symbol);
        }

        private List<DataGridViewColumn> VisibleColumns()
        {
            // Only columns tagged with a HeadingInfo count, which leaves out the check-box column;
            // they come in display order.
            return Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.Tag is HeadingInfo).OrderBy(c => c.DisplayIndex).ToList();
        }

        // Fields
        public QuoteTable Source;
        /// <summary>
        /// This is public and the same instance is used for event hookup; swapping it out leaves
        /// handlers attached to the old grid.
        /// </summary>
        public DataGridView Grid;
        /// <summary>
        /// In this class, state is InitialLoading during construction, CheckQuote while new symbols
        /// wait for quotes, Closing in Close, and None otherwise.
        /// </summary>
        private GridState state;
        /// <summary>
        /// This holds the state to return to after a transient state such as Resize or Loading
        /// ends.
        /// </summary>
        private GridState previousState;
        /// <summary>
        /// Maps each symbol to a copy of its last quote; an entry means the symbol has been quoted.
        /// </summary>
        private Hashtable cache;
        /// <summary>
        /// Raised around changes made by this class so that the grid's events ignore them.
        /// </summary>
        private bool busy;
        private bool moveCheckBoxColumn;
        /// <summary>
        /// Holds the symbol cell's text captured in OnCellBeginEdit.
        /// </summary>
        private string lastValue;
        /// <summary>
        /// This is set when a refresh is requested while busy, so that the refresh can run once the
        /// current work ends.
        /// </summary>
        private bool refreshPending;
        private Timer timer;
        private DateTime startTime;
        /// <summary>
        /// Deadline for CheckQuote, set by LoadSymbol.
        /// </summary>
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
        public RowInfo(RowKind type, int order, string text)
        {
            Target = type;
            Order = order;
            Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RowInfo Clone()
        {
            // The fields are an enum, an int and a string, so the shallow copy shares nothing that
            // can be changed.
            return (RowInfo)MemberwiseClone();
        }

        // Fields
        public RowKind Target;
        /// <summary>
        /// This is the row's position among the displayed rows, not its index in the grid.
        /// </summary>
        public int Order;
        /// <summary>
        /// Holds the symbol or label text. Symbol matches elsewhere trim it and ignore case.
        /// </summary>
        public string Text;
    }

    [Serializable]
    public class HeadingInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeadingInfo(string text, int height)
        {
            Text = text;
            // ResetColumns uses the largest Size as the header height.
            Size = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeadingInfo(string text, Font defaultFont)
        {
            Text = text;
            Size = defaultFont.Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeadingInfo Clone()
        {
            // The copy holds only a string and an int, so it is independent of the original.
            return (HeadingInfo)MemberwiseClone();
        }

        // Fields
        public string Text;
        /// <summary>
        /// Size is a height in pixels. The Font overload is meant to derive it from the font.
        /// </summary>
        public int Size;
    }
}
