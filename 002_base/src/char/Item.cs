using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace @char
{
    public enum PriceField { Open, Close, High, Low }

    public delegate void TitleHandler(string p0);

    public class LabelTemplate { }

    public enum FeedState
    {
        Connect,
        Error,
        Data
    }
}

namespace @case
{
    public delegate void LabelHandler(global::@char.LabelTemplate p0);

    public delegate void SymbolHandler(string p0);

    /// <summary>
    /// Start hands the feed its callbacks and a queue. Flush pushes any buffered output through
    /// them.
    /// </summary>
    internal interface IQuoteFeed
    {
        void Start(global::@checked.TrendHandler p0, LabelHandler p1, global::@bool.MessageHandler p2, Queue<global::@base.ScaleInfo> p3);
        void Flush();
    }

    /// <summary>
    /// Name-to-position maps shared across the assembly. Keys must match names exactly as stored.
    /// </summary>
    internal class LookupTables
    {
        // Fields
        internal static Dictionary<string, int> ColumnIndexes;

        internal static Dictionary<string, int> RowIndexes;

        internal static Dictionary<string, int> SymbolIndexes;

        internal static Dictionary<string, int> FieldIndexes;

        internal static Dictionary<string, int> SeriesIndexes;

        internal static Dictionary<string, int> ItemIndexes;
    }

    /// <summary>
    /// The string argument is the key naming a list. GetItems and GetRange take two integers
    /// bounding the slice returned.
    /// </summary>
    internal interface ISymbolStore
    {
        void Add(string p0, List<global::@base.RankItem> p1);
        void SetCount(string p0, int p1);
        void Remove(string p0);
        void Update(string p0, int p1);
        IList<global::@base.RankItem> GetItems(string p0, int p1, int p2);
        IList<global::@base.RankItem> GetRange(string p0, int p1, int p2);
    }
}
