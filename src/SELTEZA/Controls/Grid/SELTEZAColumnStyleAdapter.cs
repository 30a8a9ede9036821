/*
 * Declares an argument-free selection-changed delegate and a DataGridTextBoxColumn subclass that
 * adds no members.
 */
using System.Windows.Forms;

namespace SELTEZA.Grid
{
    public delegate void GridSelectionChanged();

    public class SELTEZAColumnStyleAdapter : DataGridTextBoxColumn
    {
    }
}
