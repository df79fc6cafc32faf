/*
 * Checks settings classes: the workspace history and session workspace lists of
 * ApplicationSettingSimple, the grid line colour ChartWindowSetting derives from opacity and base
 * colour, copies of drawing and chart component settings, and how WindowPosition reads a form.
 * Copies are compared by reflection over fields, so every field present is covered without naming
 * each one.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ActivationService;
using xTrend;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void WorkspaceHistoryKeepsNewestFirstAndAtMostTen()
    {
        // Adding ws0 to ws11, then ws5 again, caps the list at ten. The re-added ws5 moves to the
        // front instead of appearing twice, ws11 follows, and the oldest entries are dropped. Key
        // holds the uppercased path; Value holds the path as given.
        ApplicationSettingSimple setting = new ApplicationSettingSimple();
        for (int i = 0; i < 12; i++)
            setting.AddWorkspaceHistory("ws" + i + ".xml");
        setting.AddWorkspaceHistory("ws5.xml");

        Assert.Equal(10, setting.WorkspaceHistory.Count);
        Assert.Equal("ws5.xml", setting.WorkspaceHistory[0].Value);
        Assert.Equal("WS5.XML", setting.WorkspaceHistory[0].Key);
        Assert.Equal("ws11.xml", setting.WorkspaceHistory[1].Value);
        Assert.Single(setting.WorkspaceHistory, p => p.Value == "ws5.xml");
        Assert.DoesNotContain(setting.WorkspaceHistory, p => p.Value == "ws1.xml");
    }

    [Fact]
    public void SessionWorkspaceAddsAFileOnceAndCleans()
    {
        ApplicationSettingSimple setting = new ApplicationSettingSimple();
        // A repeated file keeps one entry, in the order of first addition.
        setting.AddSessionWorkspace("a.xml");
        setting.AddSessionWorkspace("a.xml");
        setting.AddSessionWorkspace("b.xml");
        Assert.Equal(new[] { "a.xml", "b.xml" }, setting.SessionWorkspace.ConvertAll(p => p.Value));

        setting.CleanSessionWorkspace();
        Assert.Empty(setting.SessionWorkspace);
    }

    [Fact]
    public void GridLineColorFollowsOpacityAndBase()
    {
        // The default colour is Silver with alpha 99. GridOpacity supplies the alpha and
        // GridLineColorBase the colour.
        ChartWindowSetting setting = new ChartWindowSetting();
        Assert.Equal(Color.FromArgb(99, Color.Silver).ToArgb(), setting.GridLineColor.ToArgb());
        setting.GridOpacity = 40;
        setting.GridLineColorBase = Color.Blue;
        Assert.Equal(Color.FromArgb(40, Color.Blue).ToArgb(), setting.GridLineColor.ToArgb());

        // Changing the copy's opacity leaves the original at 40, so Copy returns a separate
        // object.
        ChartWindowSetting copy = setting.Copy();
        copy.GridOpacity = 200;
        Assert.NotSame(setting, copy);
        Assert.Equal(40, setting.GridOpacity);
        Assert.Equal(Color.FromArgb(200, Color.Blue).ToArgb(), copy.GridLineColor.ToArgb());
    }

    [Fact]
    public void CopiesCarryEveryValue()
    {
        DrawingObjectSetting drawing = new DrawingObjectSetting
        {
            ColorBorder = Color.Red, ColorForeground = Color.Green, ColorBackground = Color.Gold,
            BorderWeight = 5, Opacity = 7, Font = SystemFonts.DialogFont, BroderType = DashStyle.Dot,
            ShowBorder = false, PriceTop = 12.5, PriceBottom = 3.25
        };
        DrawingObjectSetting drawingCopy = drawing.Copy();
        Assert.NotSame(drawing, drawingCopy);
        // Compares only public fields. AssertSameFields also includes non-public instance fields,
        // for the component copy constructors.
        foreach (System.Reflection.FieldInfo field in typeof(DrawingObjectSetting).GetFields())
            Assert.Equal(field.GetValue(drawing), field.GetValue(drawingCopy));

        OHLCComponent ohlc = new OHLCComponent { SizeOpen = 2, SizeBody = 3, SizeClose = 4, ColorOpen = Color.Red, ColorBody = Color.Blue, ColorClose = Color.Pink };
        CandleStickComponent candle = new CandleStickComponent { SizeHighLow = 2, SizeFilled = 3, SizeHollow = 4, ColorUp = Color.Blue, ColorDown = Color.Pink, ColorWick = Color.Gold };
        LineOnCloseComponent line = new LineOnCloseComponent { Size = 6, Color = Color.Olive };
        AssertSameFields(ohlc, new OHLCComponent(ohlc));
        AssertSameFields(candle, new CandleStickComponent(candle));
        AssertSameFields(line, new LineOnCloseComponent(line));
    }

    static void AssertSameFields(object original, object copy)
    {
        foreach (System.Reflection.FieldInfo field in original.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            Assert.Equal(field.GetValue(original), field.GetValue(copy));
    }

    [Fact]
    public void WindowPositionReadsAFormsBoundsOrState()
    {
        // Manual start position keeps Bounds as given, so the values can be compared exactly.
        using (Form form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(30, 40, 300, 200) })
        {
            form.Show();
            WindowPosition position = new WindowPosition(form);
            Assert.Equal(new[] { form.Top, form.Left, form.Width, form.Height }, new[] { position.Top, position.Left, position.Width, position.Height });
            Assert.False(position.IsMax || position.IsMin);
        }
        foreach (FormWindowState windowState in new[] { FormWindowState.Minimized, FormWindowState.Maximized })
            using (Form form = new Form { WindowState = windowState })
            {
                // Not shown: without a window manager Xvfb would turn it back to Normal.
                WindowPosition position = new WindowPosition(form);
                Assert.Equal(windowState == FormWindowState.Maximized, position.IsMax);
                Assert.Equal(windowState == FormWindowState.Minimized, position.IsMin);
                // For a minimized or maximized form, WindowPosition sets only the matching flag
                // and leaves all four coordinates at zero.
                Assert.Equal(0, position.Top + position.Left + position.Width + position.Height);
            }
    }
}
