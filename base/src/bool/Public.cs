/*
 * Delegate types, memberless classes and small enums spread over the @bool, @break, @catch,
 * @checked and @class namespaces, which refer to each other and to @base, @byte and @char types
 * through global:: names.
 */
using System.Windows.Forms;

namespace @bool
{
    public delegate void MessageHandler(string message);

    public class RecordArgs : System.EventArgs { }

    internal class CustomerRecord { }
}

namespace @break
{
    public delegate void IndexHandler(int index);

    public class SizeLimit { }

    public enum DownloadStatus { DownloadFinish, SymbolFinish, Error }

    public delegate void DownloadStatusHandler(global::@char.FeedState state, object data);
}

namespace @catch
{
    public enum StorageFormat { Binary, Document }

    public delegate void RecordHandler(object sender, global::@bool.RecordArgs e);
}

namespace @checked
{
    public delegate void TrendHandler(string symbol, global::@base.TrendSignal signal);

    /// <summary>
    /// Up signals are 1–3, down signals 30–32 and breaks 41–42, so the values are not contiguous
    /// and a cast integer outside these is no named member.
    /// </summary>
    public enum TrendType
    {
        xTrendUp = 1,
        xTrendUpAVG = 2,
        xTrendUpHigh = 3,
        xTrendDown = 30,
        xTrendDownAVG = 31,
        xTrendDownLow = 32,
        xTrendUpBreak = 41,
        xTrendDownBreak = 42
    }
}

namespace @class
{
    public delegate void ItemsHandler(System.Collections.Generic.List<global::@byte.ShapeCanvas> items);
}
