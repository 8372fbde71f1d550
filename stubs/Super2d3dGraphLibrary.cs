// Stand-in for Super2d3dGraphLibrary (a commercial chart control that can't be had here): the
// Super2D3dGraph control keeps the settings it is given and draws Series[0] as a pie
// (STYLE2D3D.PieChart) or as bars (STYLE2D3D.Barchart), with the title, the items' legend and, for
// bars, the fixed Y axis scale. The other settings are kept and not drawn.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Super2d3dGraphLibrary
{
    public enum STYLE2D3D { PieChart, Barchart }
    public enum SCALEMODE { Automatic, Fixed }
    public enum STYLEBACKGROUND { PanelColor }
    public enum LANGUAGE { English }
    public enum CALCULATION { Sum }
    public enum STYLEALIGNMENT { far }
    public enum STYLEPOINT { cylinders }
    public enum STYLECAPTIONLOCATION { far }
    public enum STYLECAPTION { percentage }
    public enum STYLEWALLBACKGROUND { PrincipalColor }
    public enum STYLEWALLS { Product }
    public enum STYLEYAXISLOCATION { Left }

    public class Super2D3dGraph : UserControl
    {
        private static readonly Color[] colors = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed };
        private bool autoRefresh;

        public Super2D3dGraph()
        {
            DoubleBuffered = true;
        }

        //Drawing waits while AutoRefresh is off, and is done anew when it is turned on.
        public bool AutoRefresh
        {
            get { return autoRefresh; }
            set
            {
                autoRefresh = value;
                if (value)
                    Invalidate();
            }
        }

        public STYLEBACKGROUND BackStyle { get; set; }
        public Color BorderColor { get; set; }
        public int BubbleMaxRadius { get; set; }
        public bool BuiltinDialogAllowed { get; set; }
        public LANGUAGE BuiltinDialogLanguage { get; set; }
        public CALCULATION Calculation { get; set; }
        public bool CastShadows { get; set; }
        public Rectangle ChartInnerRectangle { get; set; }
        public bool CompositeMode { get; set; }
        public Color DataTableBackColor { get; set; }
        public Color DataTableColor { get; set; }
        public Font DataTableFont { get; set; }
        public string DataTableText { get; set; }
        public int Depth { get; set; }
        public Image GridBackgroundImage { get; set; }
        public int GridBackgroundImageTransparency { get; set; }
        public int HoleSize { get; set; }
        public Color HotSpotBackColor { get; set; }
        public Color HotSpotColor { get; set; }
        public bool HotSpotsEnabled { get; set; }
        public Bitmap Image { get; set; }
        public string[] ItemsHighlight { get; set; }
        public string[] ItemsLegend { get; set; }
        public STYLEALIGNMENT LegendAlignment { get; set; }
        public Color LegendBackColor { get; set; }
        public Color LegendColor { get; set; }
        public Font LegendFont { get; set; }
        public string LegendText { get; set; }
        public string LicenseeIdentifier { get; set; }
        public int MarginBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }
        public bool MarkHighest { get; set; }
        public bool MarkLowest { get; set; }
        public int PointSize { get; set; }
        public STYLEPOINT PointStyle { get; set; }
        public SmoothingMode Quality { get; set; }
        public int Resolution { get; set; }
        public ArrayList[] Series { get; set; }
        public Color[] SeriesColor { get; set; }
        public HatchStyle[] SeriesFillStyle { get; set; }
        public string[] SeriesLegend { get; set; }
        public DashStyle[] SeriesLineStyle { get; set; }
        public Image[] SeriesPictures { get; set; }
        public bool ShadowColored { get; set; }
        public int ShadowOffset { get; set; }
        public bool ShadowSmooth { get; set; }
        public bool ShowDataTable { get; set; }
        public bool ShowDividerX { get; set; }
        public bool ShowItemsLegend { get; set; }
        public bool ShowLegend { get; set; }
        public bool ShowLegendInDataTable { get; set; }
        public bool ShowPoints { get; set; }
        public bool ShowSolidColors { get; set; }
        public bool ShowSurface3d { get; set; }
        public bool ShowValues { get; set; }
        public bool ShowXAxis { get; set; }
        public float SlantX { get; set; }
        public float SlantY { get; set; }
        public STYLE2D3D Style { get; set; }
        public int Thickness { get; set; }
        public string Title { get; set; }
        public Color TitleColor { get; set; }
        public Font TitleFont { get; set; }
        public StringAlignment ValuesAlignment { get; set; }
        public Color ValuesBackColor { get; set; }
        public Color ValuesColor { get; set; }
        public Font ValuesFont { get; set; }
        public string ValuesFormat { get; set; }
        public STYLECAPTIONLOCATION ValuesLocationStyle { get; set; }
        public STYLECAPTION ValuesStyle { get; set; }
        public STYLEWALLS WallStyle { get; set; }
        public Color WallsBackColorPrincipal { get; set; }
        public Color WallsBackColorSecondary { get; set; }
        public STYLEWALLBACKGROUND WallsBackStyle { get; set; }
        public Color XAxisColor { get; set; }
        public int XAxisDividersCount { get; set; }
        public int XAxisHeight { get; set; }
        public bool XAxisLabelsRotated { get; set; }
        public bool XAxisLabelsRotated90 { get; set; }
        public string XAxisNumericFormat { get; set; }
        public float XAxisScaleMaximum { get; set; }
        public DateTime XAxisScaleMaximumDateTime { get; set; }
        public float XAxisScaleMinimum { get; set; }
        public DateTime XAxisScaleMinimumDateTime { get; set; }
        public SCALEMODE XAxisScaleMode { get; set; }
        public string XAxisTitle { get; set; }
        public Font XAxisTitleFont { get; set; }
        public Font XAxisValuesFont { get; set; }
        public Color YAxisColor { get; set; }
        public int YAxisDividersCount { get; set; }
        public bool YAxisLabelsRotated { get; set; }
        public int YAxisLeftWidth { get; set; }
        public STYLEYAXISLOCATION YAxisLocation { get; set; }
        public string YAxisNumericFormat { get; set; }
        public int YAxisRightWidth { get; set; }
        public float YAxisScaleMaximum { get; set; }
        public float YAxisScaleMinimum { get; set; }
        public SCALEMODE YAxisScaleMode { get; set; }
        public bool YAxisShowDividers { get; set; }
        public string YAxisTitle { get; set; }
        public Font YAxisTitleFont { get; set; }
        public Font YAxisValuesFont { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!autoRefresh || Series == null || Series.Length == 0 || Series[0] == null || Series[0].Count == 0)
                return;
            Graphics g = e.Graphics;
            g.SmoothingMode = Quality;
            Font font = ValuesFont ?? Font;
            float top = MarginTop;
            if (!string.IsNullOrEmpty(Title))
            {
                g.DrawString(Title, TitleFont ?? Font, new SolidBrush(TitleColor), MarginLeft, top);
                top += (TitleFont ?? Font).GetHeight(g) + 10;
            }
            double[] values = new double[Series[0].Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = Convert.ToDouble(Series[0][i]);
            RectangleF area = new RectangleF(MarginLeft, top, Width - MarginLeft - MarginRight - 160, Height - top - MarginBottom);
            if (Style == STYLE2D3D.PieChart)
                DrawPie(g, values, area, font);
            else
                DrawBars(g, values, area, font);
            //The items' legend, one entry per value, in the colours of the slices or bars.
            for (int i = 0; ShowItemsLegend && ItemsLegend != null && i < values.Length && i < ItemsLegend.Length; i++)
            {
                float y = top + i * (font.GetHeight(g) + 6);
                g.FillRectangle(new SolidBrush(colors[i % colors.Length]), area.Right + 20, y, 12, 12);
                g.DrawString(ItemsLegend[i], font, new SolidBrush(LegendColor), area.Right + 36, y - 2);
            }
        }

        private void DrawPie(Graphics g, double[] values, RectangleF area, Font font)
        {
            double total = 0;
            foreach (double v in values)
                total += v;
            if (total <= 0)
                return;
            float side = Math.Min(area.Width, area.Height);
            RectangleF pie = new RectangleF(area.X, area.Y, side, side);
            float start = -90;
            for (int i = 0; i < values.Length; i++)
            {
                float sweep = (float)(values[i] / total * 360.0);
                g.FillPie(new SolidBrush(colors[i % colors.Length]), pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                double middle = (start + sweep / 2) * Math.PI / 180.0;
                string caption = (values[i] / total).ToString("P1");
                g.DrawString(caption, font, new SolidBrush(ValuesColor), (float)(pie.X + side / 2 + Math.Cos(middle) * side / 3) - 20, (float)(pie.Y + side / 2 + Math.Sin(middle) * side / 3) - 8);
                start += sweep;
            }
        }

        //Bars stand on the Y axis's scale: the fixed minimum and maximum when the mode is Fixed,
        //else from 0 to the largest value.
        private void DrawBars(Graphics g, double[] values, RectangleF area, Font font)
        {
            double min = 0, max = 0;
            foreach (double v in values)
                max = Math.Max(max, v);
            if (YAxisScaleMode == SCALEMODE.Fixed)
            {
                min = YAxisScaleMinimum;
                max = YAxisScaleMaximum;
            }
            if (max <= min)
                return;
            float bottom = area.Bottom - font.GetHeight(g);
            Pen axis = new Pen(YAxisColor);
            g.DrawLine(axis, area.X + 60, area.Y, area.X + 60, bottom);
            g.DrawLine(axis, area.X + 60, bottom, area.Right, bottom);
            g.DrawString(max.ToString(YAxisNumericFormat), font, Brushes.Black, area.X, area.Y);
            g.DrawString(min.ToString(YAxisNumericFormat), font, Brushes.Black, area.X, bottom - font.GetHeight(g));
            float slot = (area.Width - 60) / values.Length;
            for (int i = 0; i < values.Length; i++)
            {
                float height = (float)((Math.Min(values[i], max) - min) / (max - min) * (bottom - area.Y));
                float x = area.X + 60 + i * slot + slot / 4;
                g.FillRectangle(new SolidBrush(colors[i % colors.Length]), x, bottom - Math.Max(height, 0), slot / 2, Math.Max(height, 0));
                g.DrawString(values[i].ToString(ValuesFormat), font, new SolidBrush(ValuesColor), x, bottom - Math.Max(height, 0) - font.GetHeight(g));
                if (ItemsLegend != null && i < ItemsLegend.Length)
                    g.DrawString(ItemsLegend[i], font, new SolidBrush(XAxisColor), x, bottom);
            }
        }
    }
}
