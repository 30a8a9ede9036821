/*
 * Checks that a mouse press inside a selectable Histogram's bar area raises GraphClick with the
 * index of the bar under the pointer.
 */
using System.Drawing;
using System.Windows.Forms;
using SELTEZA.Histogram;
using Xunit;

namespace RaldeVik.Tests
{
    public class HistogramTests
    {
        [Fact]
        public void AClickOnABarHandsItsIndexToTheClickHandler()
        {
            Histogram histogram = new Histogram();
            histogram.Size = new Size(600, 400);
            histogram.setData(new int[,] { { 12, 3 }, { 20, 5 }, { 8, 9 }, { 15, 2 }, { 25, 7 } });
            histogram.Selectable = true;
            int clicked = -1;
            histogram.GraphClick += delegate(int index) { clicked = index; };
            histogram.DrawToBitmap(new Bitmap(600, 400), new Rectangle(0, 0, 600, 400));

            Rectangle bars = Database.field<Rectangle>(histogram, "dataZone");
            // With five bars across dataZone, 7/10 of its width falls in the fourth fifth, so the
            // expected index is 3, counted from zero.
            Database.call(histogram, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bars.X + bars.Width * 7 / 10, bars.Y + bars.Height / 2, 0));

            Assert.Equal(3, clicked);
        }
    }
}
