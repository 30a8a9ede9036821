/*
 * Adds a named node to the chart's input tree and stores the given value on it.
 */
namespace SELTEZA.RaldeVik
{
    partial class AVHistogramBinder
    {

        #region methods and handles associated with adding node

        private TreeNode AddTreeViewNode(string nodename, string nodevalue)
        {

            TreeNode tempChildNode = null;

            // The inserted node gets its value before it is returned.
            tempChildNode = ed_p_DataChart1.InputXTree.Table.insert(nodename);

            tempChildNode.Value = nodevalue;

            return tempChildNode;

        }
        #endregion
    }
}
