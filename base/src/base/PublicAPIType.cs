/*
 * Shared enumerations, delegate types and memberless classes for the charting, quote grid, data
 * feed, window and drawing parts of the program, with no state or logic of their own. Most
 * delegates here pass an enum value that names the kind of event together with an untyped object
 * payload, so a handler has to switch on the kind and cast the data itself. Several enums give
 * their members explicit numbers, which keeps their integer values fixed even if members are
 * reordered. SizeValidator takes a type from the @break namespace, so these declarations depend on
 * the types declared there.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace @base
{
    public enum PaintStyle { Fill, Line }

    public class TrendSignal { }

    /// <summary>
    /// Internal and memberless, so only this assembly can name it; IQuoteFeed.Start receives a
    /// queue of these.
    /// </summary>
    internal class ScaleInfo { }

    /// <summary>
    /// Internal and memberless; ISymbolStore adds and returns lists of these under a string key.
    /// </summary>
    internal class RankItem { }

    /// <summary>
    /// None is the first member, so it has value 0 and is what default(AnchorPosition) and an unset
    /// field hold.
    /// </summary>
    public enum AnchorPosition
    {
        None,
        TopLeft,
        TopMiddle,
        TopRight,
        LeftMiddle,
        BottomLeft,
        BottomMiddle,
        BottomRight,
        RightMiddle
    }

    public enum GridElement
    {
        Background, Displayed_Values, Headings, Label_Row, Symbol_Column,
        Loading_Symbol, Update_Indication, Grid_Border
    }

    /// <summary>
    /// None is last here, so an unset LoadKind field has value 0 and reads as History, not None.
    /// </summary>
    public enum LoadKind
    {
        History,
        Update,
        None
    }

    public enum ChartElement
    {
        Status_Line,
        Axis_Label,
        Price_Indication
    }

    public enum ChartPart
    {
        Background,
        Name,
        Date,
        High_Low_Volume,
        Value_Negative,
        Value_Unchanged,
        Value_Positive,
        Grd,
        Time_Label,
        Price_Label,
        Axis_Line,
        Subgraph_Divider,
        Last_Price_Indication
    }

    /// <summary>
    /// None is 4, not 0, so an unset field reads as Vertical.
    /// </summary>
    public enum WindowArrangement
    {
        Vertical = 0,
        Horitontal = 1,
        ArrageAll = 2,
        Cascade = 3,
        None = 4
    }

    /// <summary>
    /// The kind says what the event is; the handler must know which type to cast data to for that
    /// kind.
    /// </summary>
    public delegate void FeedEventHandler(FeedEvent kind, object data);
    public delegate void RequestEventHandler(RequestKind kind, object data);

    /// <summary>
    /// Explicit values keep casts between these members and integers stable.
    /// </summary>
    public enum FeedEvent
    {
        Quote = 0,
        History = 1,
        Error = 2,
        Message = 3,
        Login = 4
    }

    public enum RequestKind
    {
        Login = 0,
        Logout = 1,
        History = 2,
        AddSymbol = 3,
        RemoveSymbol = 4
    }
    /// <summary>
    /// An unset WaitState reads as Cancel, because Cancel is the first member.
    /// </summary>
    public enum WaitState
    {
        Cancel,
        Wait,
        None
    }

    public delegate void WaitStateHandler(WaitState state, object data);

    public enum ViewMode { STREAM, SCREEN }

    public enum ServiceEvent
    {
        IQMessage,
        AddSymbol,
        RemoveSymbol,
        Error,
        Show,
        Connect,
        Disconnect
    }
    
    /// <summary>
    /// An unset value reads as ReceiveError, because None is not the first member.
    /// </summary>
    public enum ConnectionEvent
    {
        ReceiveError,
        SendError,
        Data,
        None,
        Connected
    }

    public delegate void ServiceEventHandler(ServiceEvent kind, object data);

    public enum SymbolScope
    {
        AllSymbol,
        SelectedSymbol
    }


    public enum HistoryRange
    {
        LastAvailable,
        DateRange,
        Last500
    }

    public delegate void ConnectionEventHandler(ConnectionEvent kind, object data);

    public enum Language
    {
        English, ChineseSimple
    }

    public delegate void ChartChangeHandler(ChartChange change, object data);

    public enum ChartChange { BarTypeChanged, CompressionChanged }

    public delegate void NotifyHandler();

    public enum LoadState
    {
        FinishLoaded,
        DataPending,
        DataError
    }

    /// <summary>
    /// Has no access modifier, so as a namespace-level type it is internal.
    /// </summary>
    enum LicenseState { None, Trial, TrialExpired, Activate, VersionExpired }

    /// <summary>
    /// Unlike the other handlers here it returns an object, so the handler can give a value back
    /// for the action, window type and data it was called with.
    /// </summary>
    public delegate object WindowActionHandler(WindowAction action, WindowType windowType, object data);

    public enum WindowType
    {
        Chart, Quote
    }

    public enum WindowAction
    {
        GetCache, InvalidSymbol, WindowChanged, AddSymbol, RemoveSymbol, PasteWindow, CopyWindow,
        ResizeEnd
    }

    /// <summary>
    /// Explicit values, so Symbol is also what an unset RowKind holds.
    /// </summary>
    public enum RowKind
    {
        Symbol = 0,
        LabelRow = 1
    }

    public delegate void HintHandler(HintKind kind, object data);

    public enum HintKind
    {
        Error, Hint, HideHint
    }

    public enum BarStyle
    {
        OHLC2,
        Candlestick,
        LineOnClose
    }

    public enum Compression
    {
        None, Tick, Minute, Daily, Weekly, Monthly
    }

    public enum ScaleType
    {
        Linear,
        SemiLog
    }

    /// <summary>
    /// None is last, so an unset ChartSource reads as Screen.
    /// </summary>
    public enum ChartSource
    {
        Screen, Series, UserDefined, AsSymbol, None
    }

    public enum RangeMode
    {
        Back, Date, BackDate
    }

    public enum RangeUnit
    {
        Bars,
        Days
    }

    public enum SymbolSource
    {
        Exchange, Local
    }

    public enum QuoteProvider
    {
        Yahoo, Google
    }

    public enum CursorStyle
    {
        Point,
        Crosshair
    }

    public enum EditMode
    {
        New, Insert, Edit
    }

    public enum MouseAction
    {
        None, Drawing, ResizeObject, MoveObject, Data, Indicator, Hint, ResizeSubgraph
    }

    public enum HitTarget
    {
        None,
        DrawingObject,
        DataBar,
        Indicator
    }

    /// <summary>
    /// An unset SeriesKind reads as Data, because None is last.
    /// </summary>
    public enum SeriesKind
    {
        Data, Indicator, None
    }

    public enum PlotStyle
    {
        Line,
        Dotted,
        Histogram,
        Cross,
        PaintBar
    }

    public enum SizingMode
    {
        Auto, UserDefined
    }

    public enum GridState
    {
        None, CheckQuote, InitialLoading, Loading, FinishLoading, Resize, Closing
    }

    public enum DateLabelStyle
    {
        ShortLine,
        Year,
        Month,
        Day,
        None
    }

    public delegate bool SizeValidator(global::@break.SizeLimit size);

    public enum DrawingTool
    {
        None,
        GLine,
        HLine,
        Line,
        Rectangle,
        Text,
        Ellipse,
        Arrow
    }

    public enum IndicatorType
    {
        None,
        ADX,
        Accum_Dist,
        Bollinger_Bands,
        CCI,
        Chaikin_Oscillator,
        Detrended_Price_OSC,
        DMI,
        MACD,
        MFI,
        Momentum,
        Money_Flow,
        On_Balance_Volume,
        PercentR,
        Rate_Of_Change,
        RSI,
        Stochastic_Fast,
        Stochastic_Slow,
        xTrend,
        xStop,
        FV_MTC,
        Keltner_Channel,
        Linear_Regression_Line,
        Moving_Average,
        Moving_Average_Triangular,
        Moving_Average_Weighted,
        Moving_Average_Exp,
        Price_Channel,
        Parabolic_SAR,
        ZigZag,
        Volume
    }
}
