/*
 * Declares price field and feed state enums and an empty label class in @char, then contracts in
 * @case: a quote feed started with trend, label and message callbacks plus a queue of scale items,
 * a symbol store keyed by string, and LookupTables. LookupTables holds six static dictionaries
 * that map strings to integer indexes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace @char
{
    public enum PriceField { Open, Close, High, Low }

    public delegate void TitleHandler(string title);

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
    public delegate void LabelHandler(global::@char.LabelTemplate label);

    public delegate void SymbolHandler(string symbol);

    internal interface IQuoteFeed
    {
        void Start(global::@checked.TrendHandler trendHandler, LabelHandler labelHandler, global::@bool.MessageHandler messageHandler, Queue<global::@base.ScaleInfo> queue);
        void Flush();
    }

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

    internal interface ISymbolStore
    {
        void Add(string key, List<global::@base.RankItem> items);
        void SetCount(string key, int count);
        void Remove(string key);
        void Update(string key, int value);
        IList<global::@base.RankItem> GetItems(string key, int from, int to);
        IList<global::@base.RankItem> GetRange(string key, int from, int to);
    }
}
