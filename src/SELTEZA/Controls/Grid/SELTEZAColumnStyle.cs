/*
 * Draws grid cells whose values are ObjectWrapper instances, handing each cell either to a
 * caller-supplied paint delegate or to the wrapper's own Paint method. The public static helpers
 * draw common cell contents: a centred icon, a check box, an icon or coloured square beside text,
 * text inside a bordered square, and a row of numbered rating boxes. Each helper first fills the
 * whole cell with the background brush, which clears what was drawn there before. Per-column
 * settings such as minimum width, subcolumn labels and cell wrapping are kept in fields and
 * properties for other code to read.
 */
using System.Windows.Forms;
using System.Drawing;
/// 
/// This class extends the DataGridTextboxColumn class and give
/// a possibility to add icons to columns.
/// 
namespace SELTEZA.Grid
{
    /// <summary>
    /// Delegate types for the public hooks below: the getters receive the row's wrapper, and the
    /// painter receives the same arguments that PaintCell gets.
    /// </summary>
    public delegate string StringValueGetter(ObjectWrapper element);
    public delegate string[] StringArrayValueGetter(ObjectWrapper element);
    public delegate void ObjectWrapperPainter(ObjectWrapper wrap, Graphics g, Rectangle bounds, 
        Brush backBrush, Brush foreBrush);

    public class SELTEZAColumnStyle : SELTEZAColumnStyleAdapter
    {
        public StringValueGetter DelegateToDisplayString = null;
        public StringValueGetter DelegateToSortingString = null;
        public StringArrayValueGetter DelegateToSubcolArray = null;
        public ObjectWrapperPainter DelegatePaint = null;

        private int minWidth = 0;
        private int excelSubcols = 0;
        private string[] excelSubcolLabels = new string[0];
        private bool wrapCells = false;

        public bool fontBold = false;
        public bool fixedWidth = false;


        #region self-define painting functions
        /// <summary>
        /// Shared half-pixel black pen that paintSquareText and paintTextInSquare use to outline
        /// their filled squares.
        /// </summary>
        private static Pen pen = new Pen(Color.Black, 0.5f);
       
        public static void paintIcon(Graphics g, Rectangle bounds, Image image,  
            Brush backBrush, Brush foreBrush)
        {
            g.FillRectangle(backBrush, bounds);
            if (image != null)
            {
                // The image is centred across the cell and aligned to its top edge at the image's
                // own size. For example, a 16-pixel image in a 100-wide cell at X=0 is drawn at
                // x=42.
                g.DrawImage(image, 
                    bounds.X + bounds.Width / 2 - image.Width / 2,
                    bounds.Y);
            }
        }
        public static void paintCheckBox(Graphics g, Rectangle bounds, bool isChecked,
            Brush backbrush, Brush ForeBrush)
        {
            g.FillRectangle(backbrush, bounds);
            // The box fills the whole cell and shows a check only when isChecked is true.
            ButtonState pushedState = (isChecked) ? ButtonState.Checked : ButtonState.Normal;
            ControlPaint.DrawCheckBox(g, bounds, pushedState);
        }
        public static void paintIconText(Graphics g, Rectangle bounds, 
            Image image, string text, Brush backBrush, Brush foreBrush)
        {
            g.FillRectangle(backBrush, bounds);
            if (image != null)
            {
                g.DrawImage(image, bounds.X + 1, bounds.Y);
                // The text area moves right past the image plus a one-pixel gap, so the text does
                // not overlap the icon.
                bounds.Width -= (image.Width + 1);
                bounds.X += image.Width + 1;
            }
            // A one-pixel inset on every side keeps text off the cell border, with or without an
            // image.
            bounds.Inflate(-1, -1);
            g.DrawString(text, Histogram.Util.FONT, foreBrush, bounds, Histogram.Util.STRING_FORMAT_LEFT);
        }
        public static void paintSquare(Graphics g, Rectangle bounds, int size,
            Brush squareBrush, Brush backBrush, Brush foreBrush)
        {
            g.FillRectangle(backBrush, bounds);
            if (squareBrush != null)
            {
                // The square is centred, and integer division rounds halves down. For example, a
                // 40x20 cell at the origin with size 10 gives x=15, y=5.
                int x = bounds.X + bounds.Width / 2 - size / 2;
                int y = bounds.Y + bounds.Height / 2 - size / 2;
                g.FillRectangle(squareBrush, x, y, size, size);
            }
        }
        public static void paintSquareText(Graphics g, Rectangle bounds, int size,
            Brush squareBrush, string text, Brush backBrush, Brush foreBrush)
        {
            // Fixed left gap before the square. When a square is drawn, the text starts size+5
            // pixels further right; otherwise the text uses the whole cell.
            int lmargin = 5;
            g.FillRectangle(backBrush, bounds);
            if (squareBrush != null)
            {
                int x = bounds.X + lmargin;
                int y = bounds.Y + bounds.Height / 2 - size / 2;
                g.FillRectangle(squareBrush, x, y, size, size);
                g.DrawRectangle(pen, x, y, size, size);
                bounds.Width -= (size + lmargin);
                bounds.X += (size + lmargin);
            }
            bounds.Inflate(-1, -1);
            g.DrawString(text, Histogram.Util.FONT, foreBrush, bounds, Histogram.Util.STRING_FORMAT_LEFT);
        }
        public static void paintTextInSquare(Graphics g, Rectangle bounds, int margin,
            Brush squareBrush, string text, Brush backBrush, Brush foreBrush)
        {
            g.FillRectangle(backBrush, bounds);
            // The margin comes off all four sides, so the square and the centred text share the
            // shrunken area.
            bounds.Inflate(-margin, -margin);
            if (squareBrush != null)
            {
                g.FillRectangle(squareBrush, bounds);
                g.DrawRectangle(pen, bounds);
            }
            g.DrawString(text, Histogram.Util.FONT, foreBrush, bounds, Histogram.Util.STRING_FORMAT_CENTER);
        }


        public static void paintStatusTextInSquare(Graphics g, Rectangle bounds, int widthMargin,
            int heightMargin, Brush squareBrush, string text, Brush backBrush, Brush foreBrush, bool centre)
        {
            Pen pen = new Pen(Color.Black, 0.5f);

            
            g.FillRectangle(backBrush, bounds);
            // Width and height margins are applied separately, and centre chooses between centred
            // and left-aligned text.
            bounds.Inflate(-widthMargin, -heightMargin);



            if (squareBrush != null)
            {
                g.FillRectangle(squareBrush, bounds);
                g.DrawRectangle(pen, bounds);
            }
            if (centre == true)
            {
                g.DrawString(text, Histogram.Util.FONT, foreBrush, bounds, Histogram.Util.STRING_FORMAT_CENTER);
            }
            else
            {
                g.DrawString(text, Histogram.Util.FONT, foreBrush, bounds, Histogram.Util.STRING_FORMAT_LEFT);
            }
        }


        public static void paintRating(Graphics g, Rectangle bounds, int rating, 
            int max, int size, Brush squareBrush, Brush backBrush, Brush foreBrush)
        {
            g.FillRectangle(backBrush, bounds);
            if (squareBrush != null)
            {
                // The free width is split into max+1 equal gaps around max boxes. For example,
                // width 100, max 5 and size 10 give (100-50)/6 ≈ 8.33 per gap, so the first box
                // starts 8.33 pixels in.
                float space = ((float)bounds.Width - (float)(max * size)) / (max + 1);
                // size / 2 is integer division, so an odd size places the box half a pixel below
                // exact centre.
                float y = bounds.Y + bounds.Height / 2f - size / 2;
                float x = bounds.X + space;
                for (int i = 0; i < max; ++i)
                {
                    RectangleF r = new RectangleF(x, y, size, size);
                    // Integer rectangle used only to lay out the number label in the box.
                    Rectangle rect = Histogram.Util.toRectangle(r);
                    // Boxes whose index is below rating are filled, so a rating of 3 fills the
                    // first three. Zero or less fills none, and anything above max fills all.
                    if (rating > i)
                    {
                        g.FillRectangle(squareBrush, r);
                    }
                    // Every box is labelled 1..max and outlined in light gray, filled or not. With
                    // a null squareBrush only the background is drawn.
                    g.DrawString((i + 1)+"", Histogram.Util.FONT, foreBrush, rect,
                        Histogram.Util.STRING_FORMAT_CENTER);
                    g.DrawRectangle(Pens.LightGray, r.X, r.Y, r.Width, r.Height);
                    x += size + space;
                }
            }
        }
        #endregion


        #region constructors and post-construction configuration

        public int MinWidth
        {
            get
            {
                return minWidth;
            }
            // Setting MinWidth also sets the column's Width to the same value.
            set
            {
                minWidth = value;
                Width = value;
            }
        }

        public int ExcelSubcols
        {
            get
            {
                return excelSubcols;
            }
        }

        public string[] ExcelSubcolLabels
        {
            get
            {
                return excelSubcolLabels;
            }
            set
            {
                excelSubcolLabels = value;
                // This setter is the only place excelSubcols changes, so ExcelSubcols always
                // matches the label count. A null array throws here.
                excelSubcols = excelSubcolLabels.Length;
            }
        }

        public bool WrapCells
        {
            get
            {
                return wrapCells;
            }
            set
            {
                wrapCells = value;
            }
        }

        public SELTEZAColumnStyle()
            : base()
        {
        }
        #endregion

        #region overrides

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source,
            int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // Cells whose value is not an ObjectWrapper, including null, are left unpainted.
            object val = this.GetColumnValueAtRow(source, rowNum);

            if (val is ObjectWrapper)
            {
                ObjectWrapper wrap = (ObjectWrapper)this.GetColumnValueAtRow(source, rowNum);
                PaintCell(g, bounds, backBrush, foreBrush, wrap);

            }
        }

        /// <summary>
        /// Virtual so subclasses can replace cell drawing. When DelegatePaint is set it takes
        /// priority; otherwise the wrapper paints itself with false as the last argument.
        /// </summary>
        public virtual void PaintCell(Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush, ObjectWrapper wrap)
        {
            if(DelegatePaint != null)
            {
                DelegatePaint(wrap, g, bounds, backBrush, foreBrush);
            } else
            {
                wrap.Paint(g, bounds, backBrush, foreBrush, false);
            }
        }
        #endregion
    }

    internal class SELTEZAColumnStlye
    {
        private System.ComponentModel.IContainer components = null;

        public SELTEZAColumnStlye()
        {
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
