/*
 * Wraps a grid cell value with the column style that controls how it is turned into text and
 * drawn. ToString tries the style's sorting delegate first and then its display delegate;
 * ToDisplayString tries them in the opposite order. When neither delegate is set, both fall back
 * to the default object string. Only ToString and the five-argument Paint check for a null style;
 * the other members require one.
 */
using System;
using System.Drawing;

namespace SELTEZA.Grid {
	public class ObjectWrapper {

		protected object obj = null;
		private SELTEZAColumnStyle colStyle = null;

		public ObjectWrapper(Object obj, SELTEZAColumnStyle colStyle) {
			this.obj = obj;
			this.colStyle = colStyle;
		}

		public object getObject() {
			return obj;
		}

		public override string ToString() {
			string result = base.ToString();
			if (colStyle != null && colStyle.DelegateToSortingString != null) {
				result = colStyle.DelegateToSortingString(this);
			} else if (colStyle != null && colStyle.DelegateToDisplayString != null) {
				result = colStyle.DelegateToDisplayString(this);
			}
			return result;
		}

		public string ToDisplayString() {
			string result = base.ToString();
			if (colStyle.DelegateToDisplayString != null) {
				result = colStyle.DelegateToDisplayString(this);
			} else if (colStyle.DelegateToSortingString != null) {
				result = colStyle.DelegateToSortingString(this);
			}
			return result;
		}

        public string[] ToSubcolArray()
        {
            // Starts as an empty array rather than null, so callers can iterate the result even
            // when the style has no subcolumn delegate.
            string[] result = new string[] { } ;
            if (colStyle.DelegateToSubcolArray != null)
            {
                result = colStyle.DelegateToSubcolArray(this);
            }
            return result;
        }

		public virtual void Paint(Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush, Boolean alignToRight) {
			// Prefers the display delegate; without it, ToString may still fall back to the
			// sorting delegate.
			String display = (colStyle != null && colStyle.DelegateToDisplayString != null ?
					colStyle.DelegateToDisplayString(this) : ToString());
			g.FillRectangle(backBrush, bounds);
			// Shrinks the text area inside the filled cell, leaving 2 px of horizontal and 1 px of
			// vertical padding.
			bounds.Inflate(-2, -1);
			System.Drawing.StringFormat format = Histogram.Util.STRING_FORMAT_LEFT;
			if (colStyle != null && colStyle.WrapCells) {
				format = Histogram.Util.STRING_FORMAT_LEFT_WRAP;
			}
			if (colStyle != null && colStyle.fontBold)
				g.DrawString(display, Histogram.Util.FONTBOLD, foreBrush, bounds, format);
			else
				g.DrawString(display, Histogram.Util.FONT, foreBrush, bounds, format);
		}

		/// <summary>
		/// Unlike the other overload, this one draws only a black outline with no fill, and always
		/// uses black text in the regular font.
		/// </summary>
		public virtual void Paint(Graphics g, Rectangle bounds) {
			String display = (colStyle.DelegateToDisplayString != null ? colStyle.DelegateToDisplayString(this) : this.ToString());
			g.DrawRectangle(Pens.Black, bounds);
			bounds.Inflate(-2, -1);
			System.Drawing.StringFormat format = Histogram.Util.STRING_FORMAT_LEFT;
			if (colStyle.WrapCells) {
				format = Histogram.Util.STRING_FORMAT_LEFT_WRAP;
			}
			g.DrawString(display, Histogram.Util.FONT, Brushes.Black, bounds, format);
		}
	}
}
