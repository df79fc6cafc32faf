/*
 * Serializable record of a window's placement, holding its bounds and its maximized and minimized
 * flags. It can be built from a live Form, from explicit bounds, or from the two flags alone.
 * ChartFormSettingSimple stores one per chart form.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace xTrend
{
    [Serializable]
    public class WindowPosition
    {
        #region members
        public int Top = 0;
        public int Left = 0;
        public int Height = 0;
        public int Width = 0;
        public bool IsMax = false;
        public bool IsMin = false;
        #endregion

        public WindowPosition() { }
        
        public WindowPosition(Form form)
        {
            // Only a Normal window has its bounds copied. For a maximized or minimized form, Top,
            // Left, Width and Height stay 0.
            switch (form.WindowState)
            {
                case FormWindowState.Maximized:
                    IsMax = true;
                    IsMin = false;
                    break;
                case FormWindowState.Minimized:
                    IsMin = true;
                    IsMax = false;
                    break;
                case FormWindowState.Normal:
                    Top = form.Top;
                    Left = form.Left;
                    Width = form.Width;
                    Height = form.Height;
                    break;
            }           
        }
        
        /// <summary>
        /// The parameters come in the order top, left, height, width, and both flags stay false.
        /// </summary>
        public WindowPosition(int top, int left, int height, int width)
        {
            Top = top;
            Left = left;
            Height = height;
            Width = width;
        }

        public WindowPosition(bool isMax, bool isMin)
        {
            IsMax = isMax;
            IsMin = isMin;
        }
    }
}
