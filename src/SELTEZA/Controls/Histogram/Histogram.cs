/*
 * Draws a Panel chart from a two-dimensional int array. Rows are categories spread along the x
 * axis, and columns are series, drawn as stacked bars (GraphType 1) or lines (GraphType 2).
 * findMax derives the value scale whenever the data or the type changes. OnPaint renders
 * paintHistogram into an off-screen bitmap, and paintHistogram splits the client area into title,
 * side label, bottom label, legend and data zones. paintBottomLabels fills the ticks array that
 * paintMonths later reads. Mouse clicks map to a row through the data zone saved at the last
 * paint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SELTEZA.Histogram {
    public class Histogram : Panel {

        /// <summary>
        /// One row per data label, holding the tick number, top x, top y, bottom x and bottom y;
        /// paintBottomLabels rebuilds it on each paint.
        /// </summary>
        private float[,] ticks;

        /// <summary>
        /// The index is not range-checked, so it must lie within DataLabels.
        /// </summary>
        public String getDataLabelAtIndex(Int32 index) {
            return dataLabels[index];
        }
        String[] dataLabels = new String[] { };
        public String[] DataLabels {
            get { return dataLabels; }
            // These property setters repaint at once, while setDataLabels and setLegendLabels
            // assign without repainting.
            set { dataLabels = value; Refresh(); }
        }

        String[] legendLabels = new String[] { };
        public String[] LegendLabels {
            get { return legendLabels; }
            set { legendLabels = value; Refresh(); }
        }

        /// <summary>
        /// Indexed by data column in paintDataBar and paintDataLine, so it needs at least as many
        /// colors as data has columns; the legend falls back to white beyond its length.
        /// </summary>
        public Color[] dataColors = new Color[] { Color.Plum, Color.LimeGreen, Color.Orange, Color.LightBlue };
        public Color[] DataColors {
            get { return dataColors; }
            set { dataColors = value; Refresh(); }
        }
        private int titleHeight = 25;
        public int TitleHeight {
            get { return titleHeight; }
            set { titleHeight = value; Refresh(); }
        }
        private Font titleFont = Util.FONT;
        public Font TitleFont {
            get { return titleFont; }
            set { titleFont = value; Refresh(); }
        }
        private String titleText = "";
        public String TitleText {
            get { return titleText; }
            set { titleText = value; Refresh(); }
        }
        private int bottomLabelHeight = 20;
        public int BottomLabelHeight {
            get { return bottomLabelHeight; }
            set { bottomLabelHeight = value; Refresh(); }
        }
        private int sideLabelWidth = 10;
        public int SideLabelWidth {
            get { return sideLabelWidth; }
            set { sideLabelWidth = value; Refresh(); }
        }
        private int legendWidth = 10;
        public int LegendWidth {
            get { return legendWidth; }
            set { legendWidth = value; Refresh(); }
        }
        private int legendEntryHeight = 10;
        public int LegendEntryHeight {
            get { return legendEntryHeight; }
            set { legendEntryHeight = value; Refresh(); }
        }
        private int graphMargin = 5;
        public int GraphMargin {
            get { return graphMargin; }
            set { graphMargin = value; Refresh(); }
        }
        private int barShadowSize = 3;
        public int BarShadowSize {
            get { return barShadowSize; }
            set { barShadowSize = value; Refresh(); }
        }
        private int tickSize = 5;
        public int TickSize {
            get { return tickSize; }
            set { tickSize = value; Refresh(); }
        }
        private int tickIncrement = 10;
        public int TickIncrement {
            get { return tickIncrement; }
            // findMax recomputes tickIncrement from max, which replaces the value just assigned.
            set { tickIncrement = value; findMax(); Refresh(); }
        }
        private int dataPadding = 6;
        public int DataPadding {
            get { return dataPadding; }
            set { dataPadding = value; Refresh(); }
        }
        private bool selectable = false;
        public bool Selectable {
            get { return selectable; }
            // Only gates click handling in OnMouseDown, so no repaint is needed.
            set { selectable = value; }
        }
        /// <summary>
        /// 1 draws stacked bars and 2 draws lines; any other value draws no data.
        /// </summary>
        private int graphType = 1;
        public int GraphType {
            get { return graphType; }
            set { graphType = value; findMax(); Refresh(); }
        }

        private Color gradientStart = Color.LightBlue;
        public Color GradientStart {
            get { return gradientStart; }
            set { gradientStart = value; Refresh(); }
        }
        private Color gradientEnd = Color.White;
        public Color GradientEnd {
            get { return gradientEnd; }
            set { gradientEnd = value; Refresh(); }
        }

        /// <summary>
        /// Indexed as data[row, series]; the default has three rows of two series.
        /// </summary>
        public int[,] data = new int[,] { { 0, 100 }, { 0, 100 }, { 0, 100 } };

        private Pen layoutLineColor = Pens.Black;

        private Rectangle lastBounds = Rectangle.Empty;

        /// <summary>
        /// -1 means no selection; a click sets it and paintDataBar compares against it.
        /// </summary>
        public int selectedIndex = -1;

        /// <summary>
        /// max is the largest row sum for bars or the largest cell for lines, and is at least 1;
        /// roundedMax rounds it up to a multiple of tickIncrement and is the top of the value
        /// scale.
        /// </summary>
        private int max = 0;
        private int roundedMax = 0;


        /// <summary>
        /// Saved by the last paint so OnMouseDown can hit-test against the same layout.
        /// </summary>
        private Rectangle dataZone = Rectangle.Empty;

        public event HistogramClickEventHandler GraphClick;

        private Boolean showDates = false;
        /// <summary>
        /// Column 0 holds a boxed tick index or null, and column 1 holds a label string. Rows 0 and
        /// 1 bound the first span and rows 2 and 3 an optional second one.
        /// </summary>
        private object[,] month = new object[4, 2];

        /// <summary>
        /// Black at alpha 30, shared by bar shadows and the selection overlay.
        /// </summary>
        private Brush shadowBrush = new SolidBrush(Color.FromArgb(30, Color.Black));

        public Histogram() {
            findMax();
        }

        public void setShowDates(Boolean showDates) {
            this.showDates = showDates;
        }

        public void setMonth(object[,] month) {
            this.month = month;
        }

        public void setData(int[,] data) {
            this.data = data;
            // Rescales but does not repaint, so the caller must refresh.
            findMax();
        }

        public void setDataLabels(String[] labels) {
            dataLabels = labels;
        }

        public void setLegendLabels(String[] labels) {
            legendLabels = labels;
        }


        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics finalGraphics = e.Graphics;

            //draw images to resolve animation flickering
            Rectangle fg = this.ClientRectangle;
            // The chart is drawn into a bitmap the size of the client area and copied to the
            // screen in one call, which avoids visible redraw flicker.
            using (Bitmap buffer = new Bitmap(fg.Width, fg.Height))
            using (Graphics intermediateGraphic = Graphics.FromImage(buffer))
            using (SolidBrush whiteBrush = new SolidBrush(Color.White)) {
                RectangleF rectBounds = intermediateGraphic.VisibleClipBounds;
                Rectangle bounds = Util.toRectangle(rectBounds);
                intermediateGraphic.FillRectangle(whiteBrush, fg);
                lastBounds = Util.cloneRectangle(bounds);
                paintHistogram(intermediateGraphic, bounds);

                finalGraphics.DrawImage(buffer, fg);
            }
        }

        /// <summary>
        /// Left empty so the background is not erased; OnPaint already fills the whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
        }

        public void paintHistogram(Graphics g, Rectangle bounds) {
            // Example: a 400x300 client with margin 5 gives bounds (5,5,390,290). With title 25,
            // bottom labels 20, side labels 10 and legend 10, dataZone is (15,30,370,245).
            bounds.Inflate(-1 * graphMargin, -1 * graphMargin);
            // determine sizes of histogram components
            Rectangle titleZone = new Rectangle(bounds.X, bounds.Y, bounds.Width, titleHeight);
            Rectangle sideLabelZone = new Rectangle(bounds.X, bounds.Y + titleHeight,
                    sideLabelWidth, bounds.Height - titleHeight - bottomLabelHeight);
            Rectangle bottomLabelZone = new Rectangle(bounds.X + sideLabelWidth, bounds.Y +
                    bounds.Height - bottomLabelHeight, bounds.Width - sideLabelWidth - legendWidth, bottomLabelHeight);
            Rectangle legendZone = new Rectangle(bounds.X + bounds.Width - legendWidth, bounds.Y + titleHeight,
                    legendWidth, bounds.Height - titleHeight);
            Rectangle dataZone = new Rectangle(bounds.X + sideLabelWidth, bounds.Y +
                    titleHeight, bounds.Width - sideLabelWidth - legendWidth, bounds.Height -
                    titleHeight - bottomLabelHeight);
            this.dataZone = dataZone;
            // paint histogram components
            paintData(g, dataZone);
            paintBottomLabels(g, bottomLabelZone);
            paintLegend(g, legendZone);
            paintSideLabels(g, sideLabelZone);
            g.DrawString(titleText, titleFont, Brushes.Black, titleZone,Util.STRING_FORMAT_TOP_CENTER);
            if (showDates) {
                paintMonths(g, bottomLabelZone);
            }
        }

        private void paintSideLabels(Graphics g, Rectangle bounds) {
            g.DrawLine(layoutLineColor, bounds.X + bounds.Width, bounds.Y, bounds.X + bounds.Width, bounds.Y + bounds.Height);
            // Counts the tick rows, including zero. roundedMax is always a multiple of
            // tickIncrement of at least one step, so lines is at least 2 and lines - 1 is never
            // zero.
            int lines = roundedMax / tickIncrement + 1;
            RectangleF box = Util.toRectangleF(bounds);
            box.Height = ((float)bounds.Height / (float)lines);
            // This makes the height bounds.Height / (lines - 1), and the next line shifts the box
            // up by half. Each box is then centered on a tick value, starting at the top. Example:
            // height 245 with 6 lines gives 49 px boxes starting 24.5 px above the zone.
            box.Height += box.Height / (lines - 1);
            box.Y -= box.Height / 2;
            for (int i = roundedMax; i >= 0; i -= tickIncrement) {
                // Zero gets no tick because it sits on the bottom axis line.
                if (i > 0) {
                    float y = box.Y + box.Height / 2;
                    float x = box.X + box.Width;
                    g.DrawLine(layoutLineColor, x, y, x - tickSize, y);
                }
                Rectangle textBox = Util.toRectangle(box);
                textBox.Width -= tickSize * 2;
                g.DrawString("", Util.FONT_SMALL, Brushes.Black, textBox, Util.STRING_FORMAT_RIGHT);
                box.Y += box.Height;
            }
        }

        private void paintBottomLabels(Graphics g, Rectangle bounds) {
            g.DrawLine(layoutLineColor, bounds.X - tickSize, bounds.Y, bounds.X + bounds.Width, bounds.Y);
            RectangleF box = Util.toRectangleF(bounds);
            // Each label gets an equal-width slot, with its tick at the slot center. An empty
            // label array leaves ticks empty.
            box.Width = ((float)bounds.Width / (float)dataLabels.Length) ;
            ticks = new float[dataLabels.Length, 5];

            for (int i = 0; i < dataLabels.Length; i++) {
                    float x = box.X + box.Width / 2;
                    ticks[i, 0] = i; // number of tick
                    ticks[i, 1] = x; // x coordinate of top
                    ticks[i, 2] = box.Y; // y coordinate of top
                    ticks[i, 3] = x; // x coordinate of bottom
                    ticks[i, 4] = box.Y + tickSize; // y coordinate of bottom
                    g.DrawLine(layoutLineColor, x, box.Y, x, box.Y + tickSize);
                    Rectangle textBox = Util.toRectangle(box);
                    textBox.Y += tickSize * 2;
                    textBox.Height -= tickSize * 2;
                    g.DrawString(dataLabels[i], Util.FONT_SMALL, Brushes.Black, textBox, Util.STRING_FORMAT_TOP_CENTER);
                box.X += box.Width;
            }
        }

        private void paintMonths(Graphics g, Rectangle bounds) {
            Pen p1 = new Pen(new SolidBrush(Color.Black), 2);
            Pen p2 = new Pen(new SolidBrush(Color.Black), 1);
            for (int i = 0; i < ticks.GetLength(0); i++) {
                float x1 = ticks[(int)(month[0, 0]), 1];
                float x2 = ticks[(int)(month[1, 0]), 3];
                // Each span is a bracket with end marks at x1 and x2 and a 30 px gap at its
                // midpoint for the label. Example: x1 = 100 and x2 = 300 give x3 = 185, the label
                // at 188, and the line resuming at 215.
                float x3 = (x1 + x2) / 2 - 15;
                float x4 = x3 + 3;
                float x5 = x3 + 30;
                // When both first-span indices are 0, only the label is drawn, without bracket
                // lines.
                if (!(((int)(month[0, 0]) == 0) & ((int)month[1, 0] == 0))) {
                    g.DrawLine(p2, x1, ticks[i, 2] + 21, x1, ticks[i, 2] + 28);
                    g.DrawLine(p1, x1, ticks[i, 2] + 25, x3, ticks[i, 2] + 25);
                }
                g.DrawString((String)(month[0, 1]), new Font("Ariel", 8), new SolidBrush(Color.Black), x4, ticks[i, 2] + 20);
                if (!(((int)(month[0, 0]) == 0) & ((int)month[1, 0] == 0))) {
                    g.DrawLine(p1, x5, ticks[i, 2] + 25, x2, ticks[i, 2] + 25);
                    g.DrawLine(p2, x2, ticks[i, 2] + 21, x2, ticks[i, 2] + 28);
                }
                // The second span is optional. If its end is null, it stretches to the last tick
                // and only its label is drawn.
                if (month[2, 0] != null) {
                    float x6 = ticks[(int)(month[2, 0]), 1];
                    bool nextMonth = false;
                    if (month[3, 0] == null) {
                        x2 = ticks[ticks.GetLength(0) - 1, 3];
                        nextMonth = true;
                    } else {
                        x2 = ticks[(int)(month[3, 0]), 3];
                    }
                    x3 = (x6 + x2) / 2 - 15;
                    x4 = x3 + 3;
                    x5 = x3 + 30;
                    if (!nextMonth) {
                        g.DrawLine(p2, x6, ticks[i, 2] + 21, x6, ticks[i, 2] + 28);
                        g.DrawLine(p1, x6, ticks[i, 2] + 25, x3, ticks[i, 2] + 25);
                        g.DrawString((String)(month[2, 1]), new Font("Ariel", 8), new SolidBrush(Color.Black), x4, ticks[i, 2] + 20);
                        g.DrawLine(p2, x2, ticks[i, 2] + 21, x2, ticks[i, 2] + 28);
                        g.DrawLine(p1, x5, ticks[i, 2] + 25, x2, ticks[i, 2] + 25);
                    } else {
                        g.DrawString((String)(month[2, 1]), new Font("Ariel", 8), new SolidBrush(Color.Black), x4, ticks[i, 2] + 20);
                    }
                }
            }
        }

        private void paintLegend(Graphics g, Rectangle bounds) {
            Rectangle box = Util.cloneRectangle(bounds);
            box.Height = legendEntryHeight;
            int numEntries = legendLabels.Length;
            // When the entries overflow the available height by this measure, the legend is
            // skipped entirely.
            int requiredHeight = box.Y + numEntries * legendEntryHeight;
            Boolean squishLegends = requiredHeight > bounds.Height;
            if (requiredHeight > bounds.Height) {
                //do nothing
            } else {
                for (int i = 0; i < LegendLabels.Length; i++) {
                    Brush br = Brushes.White;
                    if (i < dataColors.Length) {
                        br = new SolidBrush(dataColors[i]);
                    }
                    RectangleF boxColor = Util.toRectangleF(box);
                    // A 10 px swatch inset 4 px from the left, with the label starting 18 px in.
                    boxColor.Width = 10;
                    boxColor.Height = 10;
                    boxColor.X += 4;
                    boxColor.Y += 1;
                    g.FillRectangle(br, boxColor.X, boxColor.Y, boxColor.Width, boxColor.Height);
                    g.DrawRectangle(layoutLineColor, boxColor.X, boxColor.Y, boxColor.Width, boxColor.Height);
                    Rectangle labelBox = Util.cloneRectangle(box);
                    labelBox.X += 18;
                    labelBox.Width -= 18;
                    g.DrawString(LegendLabels[i], Util.FONT_SMALL, Brushes.Black, labelBox, Util.STRING_FORMAT_TOP_LEFT_WRAP);
                    box.Y += box.Height;
                }
            }
        }

        private void paintData(Graphics g, Rectangle bounds) {
            // LinearGradientBrush throws on a zero-size rectangle, so each dimension is forced to
            // at least 1.
            if (bounds.Height == 0) {
                bounds.Height = 1;
            }
            if (bounds.Width == 0) {
                bounds.Width = 1;
            }
            // An angle of 270 runs the gradient upward, with gradientStart at the bottom and
            // gradientEnd at the top.
            LinearGradientBrush gradBrush = new LinearGradientBrush(bounds, gradientStart, gradientEnd, 270);
            g.FillRectangle(gradBrush, bounds.X, bounds.Y + 2, bounds.Width, bounds.Height - 2);
            RectangleF box = Util.toRectangleF(bounds);
            // Each data row gets one equal-width slot, advanced after each row is drawn.
            box.Width = ((float)bounds.Width / ((float)data.GetLength(0)));
            for (int i = 0; i < data.GetLength(0); i++) {
                if (graphType == 1) {
                    paintDataBar(g, box, i);
                } else if (graphType == 2) {
                    paintDataLine(g, box, i);
                }
                box.X += box.Width;
            }
        }

        private void paintDataBar(Graphics g, RectangleF bounds, int dataIndex) {
            RectangleF box = Util.cloneRectangleF(bounds);
            box.Inflate(-1 * dataPadding, 0);
            // Starts at the slot baseline with zero height and grows upward by every series
            // height, covering the whole stack for the shadow and the selection overlay.
            RectangleF selectZone = new RectangleF(box.X, box.Y + box.Height, box.Width, box.Height);
            selectZone.Height = 0;
            int i = 0;
            for (i = 0; i < data.GetLength(1); i++) {
                // Scaled as floor(value / roundedMax * height). Example: a value of 30 with
                // roundedMax 50 in a 245 px zone gives 147 px.
                int height = (int)Math.Floor(((float)data[dataIndex, i] / roundedMax) * box.Height);
                selectZone.Height += height;
                selectZone.Y -= height;
            }
            // shadow first
            RectangleF shadowBox = Util.cloneRectangleF(selectZone);
            // Offset right and down, then shortened by the same amount so the shadow does not drop
            // below the baseline.
            shadowBox.Offset(barShadowSize, barShadowSize);
            shadowBox.Height -= barShadowSize;
            g.FillRectangle(shadowBrush, shadowBox);
            // real thing now
            RectangleF drawnBox = new RectangleF(box.X, box.Y + box.Height, box.Width, box.Height);
            drawnBox.Height = 0;
            i = 0;
            for (i = 0; i < data.GetLength(1); i++) {
                // Only positive values are drawn. Each segment is stacked above the previous one
                // by moving drawnBox.Y up, in column order from the bottom.
                if (data[dataIndex, i] > 0) {
                    int height = (int)Math.Floor(((float)data[dataIndex, i] / roundedMax) * box.Height);
                    drawnBox.Height = height;
                    drawnBox.Y -= height;
                    g.FillRectangle(new SolidBrush(dataColors[i]), drawnBox);
                    RectangleF labelbox = new RectangleF(drawnBox.X ,drawnBox.Y ,drawnBox.Width ,drawnBox.Height);                    
                    // The value label is drawn only when the segment is larger than 7 px in both
                    // directions.
                    if(drawnBox.Width > 7 && drawnBox.Height > 7)                    
                        g.DrawString("" + data[dataIndex, i], Util.FONT_SMALL, Brushes.Black, labelbox, Util.STRING_FORMAT_CENTER);
                    g.DrawRectangle(layoutLineColor, drawnBox.X, drawnBox.Y, drawnBox.Width, drawnBox.Height);
                }
            }
            // The overlay comes last so it darkens the whole stack of the selected row.
            if (dataIndex == selectedIndex) {
                g.FillRectangle(shadowBrush, selectZone);
            }
        }

        /// <summary>
        /// For each series, this connects the previous row's point to this one by shifting the slot
        /// left one width. Markers are drawn only for positive values.
        /// </summary>
        private void paintDataLine(Graphics g, RectangleF bounds, int dataIndex) {
            for (int i = 0; i < data.GetLength(1); i++) {

                Point point1 = getDataPoint(bounds, dataIndex, i);
                if (dataIndex > 0) {
                    RectangleF previousBounds = Util.cloneRectangleF(bounds);
                    previousBounds.X -= previousBounds.Width;
                    Point point2 = getDataPoint(previousBounds, dataIndex - 1, i);
                    g.DrawLine(new Pen(dataColors[i], 1.5f), point2, point1);
                }
                if (data[dataIndex, i] > 0) {
                    g.FillRectangle(
                        new SolidBrush(dataColors[i]),
                        point1.X - 3, point1.Y - 3, 6, 6);

                }
            }


        }

        private Point getDataPoint(RectangleF bounds, int dataIndex1, int dataIndex2) {
            // x is the slot center and y is the baseline minus the scaled value, truncated to int.
            int height = (int)Math.Floor((float)data[dataIndex1, dataIndex2] / roundedMax * bounds.Height);
            int x = (int)(bounds.X + bounds.Width / 2);
            int y = (int)(bounds.Y + bounds.Height - height);
            return new Point(x, y);
        }

        /// <summary>
        /// Example: max 237 gives 237/10 = 23, which exceeds 10, so the increment is 23 - 3 = 20.
        /// Then 237 % 20 = 17, so roundedMax = 240. A max of 80 keeps an increment of 10 and a
        /// roundedMax of 80, and max ≤ 0 becomes 1, giving roundedMax 10.
        /// </summary>
        private void findMax() {
            if (graphType == 1) {
                findMaxSum();
            } else if (graphType == 2) {
                findMaxIndividual();
            }
            max = max <= 0 ? 1 : max;
            if (max/10 > 10) {
                tickIncrement = max / 10;
                tickIncrement = tickIncrement - (tickIncrement % 10);
            } else {
                tickIncrement = 10;
            }
            int mod = max % tickIncrement;
            roundedMax = (mod <= 0 ? max : (max - mod + tickIncrement));
        }

        private void findMaxSum() {
            max = 0;
            // for all rows
            for (int i = 0; i < data.GetLength(0); i++) {
                // A row's sum is its full stacked bar height, so the scale must fit the tallest
                // stack.
                int rowSum = 0;
                // for all columns
                for (int j = 0; j < data.GetLength(1); j++) {
                    rowSum += data[i, j];
                }
                max = rowSum > max ? rowSum : max;
            }
        }

        private void findMaxIndividual() {
            max = 0;
            for (int i = 0; i < data.GetLength(0); i++) {
                for (int j = 0; j < data.GetLength(1); j++) {
                    // Lines plot each cell separately, so only the largest single value matters.
                    max = data[i, j] > max ? data[i, j] : max;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (selectable) {
                // The strict comparisons exclude clicks on the zone's edge pixels.
                if (e.X > dataZone.X && e.Y > dataZone.Y && e.X < dataZone.X + dataZone.Width && e.Y < dataZone.Y + dataZone.Height) {
                    // Maps x proportionally onto rows. Example: a 370 px zone with 3 rows and a
                    // click 200 px in gives floor(1.62) = 1.
                    int index = (int)Math.Floor(((double)e.X - (double)dataZone.X) / (dataZone.Width) * (data.GetLength(0)));
                    selectedIndex = index;
                    // Repaints before raising the event so the selection overlay is already
                    // visible to handlers.
                    this.Refresh();
                    if (GraphClick != null) GraphClick(index);
                }
            }
        }
    }
}
