/*
 * Serializable record of one symbol study's chart setup: the symbol, bar compression, back-bar and
 * date range, scale and axis, and the drawing styles for its OHLC, line-on-close and candlestick
 * forms. ApplicationSettingSimple holds one as a default, and ChartFormSettingSimple keeps a list
 * of them.
 */
using System;
using System.Drawing.Drawing2D;

namespace ActivationService
{
    [Serializable]
    public class SymbolStudySimple
    {
        #region members
        public string ID = string.Empty;
        public string Symbol = string.Empty;
        public string CompressionType = string.Empty;
        public int CompressionLength = 5;
        public string BackBarType = string.Empty;
        public int SubgraphIndex = 1;
        public double PercentHeight = 1;
        public double VerticalPercent = 1;
        public bool IsSelected = false;
        public bool HasFVTrend = false;
        public bool ShowIndication = true;
        public string BarType = string.Empty;

        public string ScaleType = string.Empty;

        public double ScaleMax = 0;

        public double ScaleMin = 0;
        public string AxisType = string.Empty;
        
        /// <summary>
        /// DateTime.Now is read when each instance is constructed, so these dates hold that
        /// instance's creation time rather than a fixed default.
        /// </summary>
        public DateTime BarBackDate = DateTime.Now;
        public DateTime DateFrom = DateTime.Now;
        public int BarBackCount = 500;
        
        public DateTime DateTo = DateTime.Now;
        public string DateRangeType = string.Empty;


        public xTrend.OHLCComponent OHLC = new xTrend.OHLCComponent();
        public xTrend.LineOnCloseComponent LOC = new xTrend.LineOnCloseComponent();
        public xTrend.CandleStickComponent CANDLE = new xTrend.CandleStickComponent();
        #endregion
        public SymbolStudySimple()
        {
            // These repeat the field initializers, which run first, so the values end up as 500
            // and 5 either way.
            BarBackCount = 500;
            CompressionLength = 5;           
        }
    }
}
