/*
 * Checks that sorting a SELTEZAGrid column by its sorting-string delegate orders the rows
 * ascending on the first call and descending on the second.
 */
using System.Collections;
using SELTEZA.Grid;
using Xunit;

namespace RaldeVik.Tests
{
    public class GridTests
    {
        [Fact]
        public void SortColumnSortsAscendingThenDescending()
        {
            SELTEZAGrid grid = new SELTEZAGrid();
            // The grid is not placed on a form, so it has no BindingContext of its own and is
            // given one here.
            grid.BindingContext = new System.Windows.Forms.BindingContext();
            grid.initialize("TEST");
            SELTEZAColumnStyle col = grid.addColumn("Name", 50);
            col.DelegateToSortingString = delegate(ObjectWrapper w) { return (string)w.getObject(); };
            grid.setObjects(new ArrayList { "b", "c", "a" });

            grid.SortColumn(0);
            Assert.Equal(new object[] { "a", "b", "c" }, new[] { grid.getObjectFromRow(0), grid.getObjectFromRow(1), grid.getObjectFromRow(2) });
            grid.SortColumn(0);
            Assert.Equal(new object[] { "c", "b", "a" }, new[] { grid.getObjectFromRow(0), grid.getObjectFromRow(1), grid.getObjectFromRow(2) });
        }
    }
}
