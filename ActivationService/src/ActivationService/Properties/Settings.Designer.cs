namespace ActivationService.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.activation-vendor.example/Activation/ActivationCheck.asmx")]
        public string ActivationService_WebReference_Service1 {
            get {
                return ((string)(this["ActivationService_WebReference_Service1"]));
            }
        }
    }
}

namespace ActivationService {
    #region class ChartStatusSimple
    [global::System.Serializable()]
    public class ChartStatusSimple {
        
        public int ScrollBarMax = 0;
        
        public int ScrollBarValue = 0;
        
        public int TitleHeight = 20;
        
        public int LeftMargin = 10;
        
        public int RightMargin = 10;
        
        public int BarsOnChart = 0;
        
        public int StartBar = -1;
        
        public int EndBar = -1;
        
        public int BarsBetweenGridLine = 1;
        
        public int PureWidth = 0;
        
        public int BarsHandle = 1;
        
        public double VerticalPercent = 1;
        
        public HighLow HighLow = null;
        
        public System.Collections.Generic.Stack<double> StackBarSpaceDecrease = new System.Collections.Generic.Stack<double>();
        
        public System.Collections.Generic.Stack<double> StackBarSpaceIncrease = new System.Collections.Generic.Stack<double>();
        
        public int VerticalUp = 0;
        
        public int VerticalDown = 0;
    }
    #endregion
    
    #region class HighLow
    [global::System.Serializable()]
    public class HighLow {
        
        public double High = 0;
        
        public double Low = 0;
        
        public bool Expand = false;
        
        public HighLow(double h, double l, bool expand) {
            Expand = expand;
            High = h;
            Low = l;
        }
    }
    #endregion

    #region class IndicatorSettingSimple
    
    
    [global::System.Serializable()]
    public class IndicatorSettingSimple {
        
        public IndicatorPlotSimple[] Plots;
        
        public IndicatorSimple Indicator = null;
        
        public string BarsReferenceType = string.Empty;
        
        public int ReferenceCount = 50;
        
        public int SubgraphIndex = 1;
        
        public string StudyID = string.Empty;
        
        public bool UpdateEveryTick = true;
        
        public bool LastPriceMarker = true;
        
        public string ScaleType = string.Empty;
        
        public double ScaleMax = 0;
        
        public double ScaleMin = 0;
        
        public double TopMarginPercent = 0;
        
        public double BottomMarginPercent = 0;
        
        public string AxisType = string.Empty;
        
        public bool IsSelected = false;
        
        public string ID = string.Empty;
        
        public bool NeedRecalculate = false;
        
        public int ZeroLineY = 0;
    }
    #endregion

    #region class IndicatorSimple
    [global::System.Serializable()]
    public class IndicatorSimple {
        
        public string IndicatorType = string.Empty;
        
        public System.Collections.Generic.List<ParmameterValueSimple> alParms = new System.Collections.Generic.List<ParmameterValueSimple>();
        
        public double FVVar = 0;
        
        public double FVHigh = 0;
        
        public double FVLow = 0;
        
        public int FVLen = 0;
    }
    #endregion

    #region class DrawingObjectSetting
    
    [global::System.Serializable()]
    public class DrawingObjectSetting {
        #region members

        public global::System.Drawing.Color ColorBorder = System.Drawing.Color.Blue;

        public global::System.Drawing.Color ColorForeground = System.Drawing.Color.White;

        public global::System.Drawing.Color ColorBackground = System.Drawing.Color.FromArgb(92, 49, 201);

        public int BorderWeight = 2;

        
        public int Opacity = 250;

        
        public global::System.Drawing.Font Font = new global::System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 12f);

        
        public global::System.Drawing.Drawing2D.DashStyle BroderType = global::System.Drawing.Drawing2D.DashStyle.Solid;

        
        public bool ShowBorder = true;

        
        public double PriceTop = 0;

        
        public double PriceBottom = 0;
        #endregion

        #region Copy Method
        
        // Copy Method
        public DrawingObjectSetting Copy() {
            DrawingObjectSetting setting = new DrawingObjectSetting();

            setting.ColorBorder = this.ColorBorder;
            setting.ColorForeground = this.ColorForeground;
            setting.ColorBackground = this.ColorBackground;
            setting.BorderWeight = this.BorderWeight;
            setting.Opacity = this.Opacity;
            setting.Font = this.Font;
            setting.BroderType = this.BroderType;
            setting.ShowBorder = this.ShowBorder;
            setting.PriceTop = this.PriceTop;
            setting.PriceBottom = this.PriceBottom;

            return setting;

        }
        #endregion
    }
    #endregion

    #region class SubgraphManagerSimple
    [global::System.Serializable()]
    public class SubgraphManagerSimple {
        #region members
        public System.Collections.Generic.List<SubgraphSimple> alSubgraphs = new System.Collections.Generic.List<SubgraphSimple>();

        public double Max = 0;

        public double Min = 0;
        #endregion
    }
    #endregion

    #region class DrawingShapeSimple
    [global::System.Serializable()]
    public class DrawingShapeSimple {
        #region members
        public DrawingObjectSetting Setting;

        public static int HANDLE_WIDTH = 4;

        protected System.Drawing.Point startPoint;

        public string Guid = System.Guid.NewGuid().ToString();

        public System.Drawing.Color Handle_Color = System.Drawing.Color.FromArgb(180, System.Drawing.Color.Wheat);

        public bool IsSelected = false;

        public string ID = System.Guid.NewGuid().ToString();

        public int SubgraphIndex = -1;

        public System.Windows.Forms.Cursor Cursor = System.Windows.Forms.Cursors.Arrow;

        public string SubgraphId = string.Empty;

        public int SubgraphWidth = 0;

        public int SubgraphHeight = 0;

        public long LeftDate = 0;

        public long RightDate = 0;

        public double LeftBarPercent = 0;

        public double RightBarPercent = 0;

        public int Left = 0;

        public int Top = 0;

        public int Width = 0;

        public int Height = 0;

        public bool IsResize = false;

        public bool IsMoving = false;

        public bool Visible = true;

        public string HandleType = string.Empty;

        public string Type = string.Empty;
        #endregion
    }
    #endregion

    #region class SubgraphSimple
    [global::System.Serializable()]
    public class SubgraphSimple {
        #region members

        public System.Drawing.Rectangle _rectSrc;
        public System.Drawing.Rectangle RectDest;
        public System.Drawing.Bitmap Bmp;

        public int Index = 0;

        public string ID = System.Guid.NewGuid().ToString();

        public double PercentageHeight = 1;

        public string SubgraphType = string.Empty;

        public double PerY = 0;

        
        public double Highest = double.MinValue;
        
        public double Lowest = double.MaxValue;

        public string ScaleType = string.Empty;

        
        public double ScaleMax = double.MinValue;

        
        public double ScaleMin = double.MaxValue;

        public bool IsBottomSubgraph = false;

        public System.Collections.Generic.List<ActivationService.DrawingShapeSimple> DrawingShapes = new System.Collections.Generic.List<ActivationService.DrawingShapeSimple>();

        public bool NeedRefresh = false;

        public string AxisType = string.Empty;
        #endregion
    }
    #endregion

    #region class ChartFormSettingSimple
    [global::System.Serializable()]
    public class ChartFormSettingSimple {
        #region
        public string FormID = "";

        
        public System.Collections.Generic.List<SymbolStudySimple> SymbolStudys = new System.Collections.Generic.List<SymbolStudySimple>();

        
        public System.Collections.Generic.List<IndicatorSettingSimple> IndicatorSettings = new System.Collections.Generic.List<IndicatorSettingSimple>();

        
        public System.Collections.Generic.List<DrawingShapeSimple> DrawingObjects = new System.Collections.Generic.List<DrawingShapeSimple>();

        
        public xTrend.WindowPosition WindowPosition = new xTrend.WindowPosition();

        
        public ActivationService.SubgraphManagerSimple SubgraphManagerSimple = new SubgraphManagerSimple();

        
        public ChartStatusSimple ChartStatus = new ChartStatusSimple();

        
        public xTrend.ChartWindowSetting WindowSetting = new xTrend.ChartWindowSetting();
        #endregion
    }
    #endregion

    #region class ApplicationSettingSimple
    
    
    [global::System.Serializable()]
    public class ApplicationSettingSimple {
        #region members
        
        private string lastWorkspacePath = string.Empty;

        public bool SaveUsername = false;

        
        public string Username = string.Empty;

        
        public bool ShowDisclaimer = true;

        
        public ActivationService.OpenWorkspaceType OpenWorkspaceType = ActivationService.OpenWorkspaceType.NewWorkspace;
        
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> WorkspaceHistory = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
        
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> SessionWorkspace = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();

        
        public SymbolStudySimple SymbolStudy = new SymbolStudySimple();

        
        public System.Windows.Forms.FormWindowState MainWindowState = System.Windows.Forms.FormWindowState.Maximized;

        
        public System.Drawing.Size MainSize = new System.Drawing.Size(0,0);

        
        public System.Drawing.Point MainLocation = new System.Drawing.Point(0, 0);

        
        public DrawingObjectSetting DefaultDrawingObjectSetting = new DrawingObjectSetting();

        public xTrend.ChartWindowSetting DefaultChartWindowSetting = new xTrend.ChartWindowSetting();
        #endregion

        #region SessionHistory Methods
        
        
        public string LastWorkspacePath {
            get {
                return lastWorkspacePath;
            }
            set {
                lastWorkspacePath = value;
            }
        }
        
        // AddWorkspaceHistory
        public void AddWorkspaceHistory(string filename) {
            // Keep at most MAX_HISTORY items
            const int MAX_HISTORY = 10;
            System.Collections.Generic.KeyValuePair<string, string> newPair = new System.Collections.Generic.KeyValuePair<string, string>(filename.ToUpper(), filename);
            if (WorkspaceHistory.Contains(newPair)) {
                WorkspaceHistory.Remove(newPair);
            }
            if (WorkspaceHistory.Count >= MAX_HISTORY) {
                WorkspaceHistory.RemoveAt(WorkspaceHistory.Count - 1);
            }
            WorkspaceHistory.Insert(0, newPair);
        }
        
        // CleanSessionWorkspace
        public void CleanSessionWorkspace() {
            SessionWorkspace.Clear();
        }
        
        // AddSessionWorkspace
        public void AddSessionWorkspace(string filename) {
            System.Collections.Generic.KeyValuePair<string, string> newPair = new System.Collections.Generic.KeyValuePair<string, string>(filename.ToUpper(), filename);
            if (!SessionWorkspace.Contains(newPair)) {
                SessionWorkspace.Add(newPair);
            }
        }
        #endregion
    }
    #endregion

    #region class WorkspaceInfoSimple
    [global::System.Serializable()]
    public class WorkspaceInfoSimple {
        #region members
        public int Width = 0;

        public string Name = string.Empty;

        public string FileName = string.Empty;

        public global::System.Windows.Forms.FormWindowState MainWindowState = global::System.Windows.Forms.FormWindowState.Maximized;

        public global::System.Drawing.Size MainSize = new global::System.Drawing.Size(0, 0);

        public global::System.Drawing.Point MainLocation = new global::System.Drawing.Point(0, 0);

        public global::System.Collections.Generic.List<ChartFormSettingSimple> ChartFormSettings = new System.Collections.Generic.List<ChartFormSettingSimple>();

        #endregion
    }
    #endregion

    #region enum OpenWorkspaceType
    [global::System.Serializable()]
    public enum OpenWorkspaceType {
        None,
        DoNothing,
        NewWorkspace,
        FromLastSession,
        FromDirectory,
    }
    #endregion

    #region class IndicatorPlotSimple
    [global::System.Serializable()]
    public class IndicatorPlotSimple {
        #region members
        public string Name = string.Empty;

        public string PlotType = string.Empty;

        public global::System.Drawing.Drawing2D.DashStyle LineType = global::System.Drawing.Drawing2D.DashStyle.Solid;

        public int Weight = 1;

        public global::System.Drawing.Color Color = System.Drawing.Color.Red;

        public bool Editable = true;

        public bool HasWeight = true;

        public bool HasStyle = true;

        public bool HasColor = true;

        public bool HasType = true;
        #endregion
    }
    #endregion
}
namespace xTrend {
    #region enum ChartGridType
    [global::System.Serializable()]
    public enum ChartGridType {
        None,
        Horizontal,
        Dotted,
        Solid,
    }
    #endregion

    #region class OHLCComponent
    [global::System.Serializable()]
    public class OHLCComponent {
        
        public int SizeOpen = 1;
        
        public global::System.Drawing.Color ColorOpen = System.Drawing.Color.FromArgb(0, 255, 33);
        
        public int SizeBody = 1;
        
        public global::System.Drawing.Color ColorBody = System.Drawing.Color.FromArgb(0, 255, 33);
        
        public int SizeClose = 1;
        
        public global::System.Drawing.Color ColorClose = System.Drawing.Color.FromArgb(0, 255, 33);
        
        public OHLCComponent() {
        }
        
        public OHLCComponent(OHLCComponent c) {
            this.SizeOpen = c.SizeOpen;
            this.SizeBody = c.SizeBody;
            this.SizeClose = c.SizeClose;
            this.ColorOpen = c.ColorOpen;
            this.ColorBody = c.ColorBody;
            this.ColorClose = c.ColorClose;
        }
    }
    #endregion

    #region class CandleStickComponent
    [global::System.Serializable()]
    public class CandleStickComponent {
        #region members
        public int SizeHighLow = 1;

        public int SizeFilled = 1;

        public int SizeHollow = 1;

        private global::System.Drawing.Color colorUp;

        public global::System.Drawing.Color ColorDown;

        public global::System.Drawing.Color ColorWick;
        #endregion
        
        #region constructors
        public CandleStickComponent() {
            this.colorUp = System.Drawing.Color.Red;
            this.ColorDown = System.Drawing.Color.FromArgb(0, 255, 33);
            this.ColorWick = System.Drawing.Color.Gray;
        }
        
        public CandleStickComponent(CandleStickComponent c) {
            this.SizeFilled = c.SizeFilled;
            this.SizeHighLow = c.SizeHighLow;
            this.SizeHollow = c.SizeHollow;
            this.colorUp = c.ColorUp;
            this.ColorDown = c.ColorDown;
            this.ColorWick = c.ColorWick;
        }
        #endregion
        
        #region properties
        public global::System.Drawing.Color ColorUp {
            get {
                return colorUp;
            }
            set {
                colorUp = value;
            }
        }
        #endregion
    }
    #endregion

    #region class LineOnCloseComponent
    [global::System.Serializable()]
    public class LineOnCloseComponent {
        #region members
        public int Size = 1;

        public global::System.Drawing.Color Color = System.Drawing.Color.FromArgb(0, 255, 33);
        #endregion
        
        #region constructors
        public LineOnCloseComponent() {
        }
        
        public LineOnCloseComponent(LineOnCloseComponent c) {
            this.Size = c.Size;
            this.Color = c.Color;
        }
        #endregion
    }
    #endregion

    #region class ChartWindowSetting
    [global::System.Serializable()]
    public class ChartWindowSetting {
        #region members
        public global::System.Drawing.Font fontIndication;

        public global::System.Drawing.Font fontStatus;

        public global::System.Drawing.Font fontAxisLabel;

        private global::System.Drawing.Color gridLineColor;

        public global::System.Drawing.Drawing2D.DashStyle GridStyle = global::System.Drawing.Drawing2D.DashStyle.Solid;

        public global::System.Drawing.Drawing2D.DashStyle SubgraphDividerStyle = global::System.Drawing.Drawing2D.DashStyle.Solid;

        public int GridWeight = 1;

        public bool IsDefault = false;

        public bool ShowTimeAxis = true;

        public bool ShowPriceAxis = true;

        public bool ShowSubgraphDivider = false;

        public global::System.Drawing.Color colorName = System.Drawing.Color.White;

        public global::System.Drawing.Color colorDate = System.Drawing.Color.White;

        public global::System.Drawing.Color colorBackground = System.Drawing.Color.Black;

        public global::System.Drawing.Color colorPositive = System.Drawing.Color.FromArgb(0, 255, 33);

        public global::System.Drawing.Color colorNegative = System.Drawing.Color.Red;

        public global::System.Drawing.Color colorUnchanged = System.Drawing.Color.White;

        public global::System.Drawing.Color colorAxisLine = System.Drawing.Color.Red;

        public global::System.Drawing.Color colorPriceLabel = System.Drawing.Color.White;

        public global::System.Drawing.Color colorTimeLabel = System.Drawing.Color.White;

        public global::System.Drawing.Color colorHighLowVolume = System.Drawing.Color.White;

        public global::System.Drawing.Color colorIndicationFore = System.Drawing.Color.Navy;

        public global::System.Drawing.Color colorSubgraphDivider = System.Drawing.Color.Red;

        public ChartGridType GridType = ChartGridType.None;

        private global::System.Drawing.Color gridLineColorBase = System.Drawing.Color.Silver;

        private int gridOpacity = 99;
        #endregion
        
        #region constructors
        public ChartWindowSetting(global::System.Drawing.Font f) {
            this.fontStatus = f;
            this.fontAxisLabel = f;
            this.fontIndication = f;
            this.gridLineColor = System.Drawing.Color.FromArgb(this.gridOpacity, this.gridLineColorBase);
        }
        
        public ChartWindowSetting() {
            global::System.Drawing.Font f = new global::System.Drawing.Font(new System.Drawing.FontFamily("Arial"),
12);
            this.fontStatus = f;
            this.fontAxisLabel = f;
            this.fontIndication = f;
            this.gridLineColor = System.Drawing.Color.FromArgb(this.gridOpacity, this.gridLineColorBase);
        }
        #endregion
        
        #region properties
        public System.Drawing.Color GridLineColor {
            get {
                return gridLineColor;
            }
        }
        
        public int GridOpacity {
            get {
                return gridOpacity;
            }
            set {
                gridOpacity = value;
                gridLineColor = System.Drawing.Color.FromArgb(gridOpacity, gridLineColorBase);
            }
        }
        
        public System.Drawing.Color GridLineColorBase {
            get {
                return gridLineColorBase;
            }
            set {
                gridLineColorBase = value;
                gridLineColor = System.Drawing.Color.FromArgb(gridOpacity, gridLineColorBase);
            }
        }
        #endregion
        
        #region methods
        public ChartWindowSetting Copy() {
            return (ChartWindowSetting)(this.MemberwiseClone());
        }
        #endregion
    }
    #endregion
}
