using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace @base
{
    /// <summary>
    /// What one quote window shows: its columns (Headings[0] the symbol column) and its rows in
    /// order, symbol rows and label rows.
    /// </summary>
    [Serializable]
    public class QuoteTable
    {
        // Fields
        public List<HeadingInfo> Headings = new List<HeadingInfo>();
        public List<RowInfo> Rows = new List<RowInfo>();
    }

    /// <summary>
    /// One sort key: a grid column index and its direction.
    /// </summary>
    [Serializable]
    public class SortSetting
    {
        // Fields
        public int Column;
        public SortOrder Order;
    }
}
