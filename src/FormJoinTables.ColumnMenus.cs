/*
 * Handles the context-menu commands for the left and right output-column trees of the join form.
 * Right-clicking a node in the right tree selects it, so the menu commands act on the clicked
 * node. The data-type items change the selected node's type, and the set-as-key item moves the key
 * mark to the selected node. Each node's Tag holds a TreeNodeExtraInfo whose DataType and Key
 * strings pick the node's image: even indices 0, 2, 4 and 6 for General, Text, Number and Date,
 * and the next odd index for the key variant of each. Both helpers read treeView.SelectedNode, so
 * a node must be selected before they run.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace ValbeNor
{
    public partial class FormJoinTables : Form
    {
        #region tables and columns menu items

        private void toolStripMenuItemLeftDate_Click(object sender, EventArgs e)
        {
            // The menu item's Text is used as the data type, so it has to equal one of the four
            // strings the helper checks.
            ChangeTableOutputColumnsDataType(treeViewLeftTableOutputColumns, toolStripMenuItemLeftDate.Text);
        }

        private void treeViewRightTableOutputColumns_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a right click moves the selection, so the context menu acts on the node under
            // the cursor and not on a node selected earlier.
            if (e.Button == MouseButtons.Right)
            {
                treeViewRightTableOutputColumns.SelectedNode = e.Node;
            }
        }

        private void toolStripMenuItemRightSetAsKeyColumn_Click(object sender, EventArgs e)
        {
            SetAsKeyColumn(treeViewRightTableOutputColumns);
        }

        private void toolStripMenuItemRightGeneral_Click(object sender, EventArgs e)
        {
            ChangeTableOutputColumnsDataType(treeViewRightTableOutputColumns, toolStripMenuItemRightGeneral.Text);
        }

        private void toolStripMenuItemRightText_Click(object sender, EventArgs e)
        {
            ChangeTableOutputColumnsDataType(treeViewRightTableOutputColumns, toolStripMenuItemRightText.Text);
        }

        private void toolStripMenuItemRightNumber_Click(object sender, EventArgs e)
        {
            ChangeTableOutputColumnsDataType(treeViewRightTableOutputColumns, toolStripMenuItemRightNumber.Text);
        }

        private void toolStripMenuItemRightDate_Click(object sender, EventArgs e)
        {
            ChangeTableOutputColumnsDataType(treeViewRightTableOutputColumns, toolStripMenuItemRightDate.Text);
        }

        private void ChangeTableOutputColumnsDataType(TreeView treeView, string dataType)
        {
            // Both indices stay -1 when dataType matches none of the four strings.
            int imageIndex = -1;
            int imageIndexKey = -1;
            // The four strings are distinct, so at most one branch sets the pair. For example,
            // "Number" gives 4, and 5 for a key column.
            if (dataType == "General")
            {
                imageIndex = 0;
                imageIndexKey = 1;
            }
            if (dataType == "Text")
            {
                imageIndex = 2;
                imageIndexKey = 3;
            }
            if (dataType == "Number")
            {
                imageIndex = 4;
                imageIndexKey = 5;
            }
            if (dataType == "Date")
            {
                imageIndex = 6;
                imageIndexKey = 7;
            }

            // Requires a selected node whose Tag is a TreeNodeExtraInfo.
            TreeNode selectedNode = treeView.SelectedNode;
            TreeNodeExtraInfo selectedNodeExtraInfo = selectedNode.Tag as TreeNodeExtraInfo;
            selectedNodeExtraInfo.DataType = dataType;
            selectedNode.Tag = selectedNodeExtraInfo;
            selectedNode.ToolTipText = dataType + " datatype.\nRight click to change or set as key column.";
            // A key column keeps its key icon through a type change. For example, a key Text node
            // switched to Date goes from image 3 to image 7.
            if (selectedNodeExtraInfo.Key == "Key")
            {
                selectedNode.SelectedImageIndex = imageIndexKey;
                selectedNode.ImageIndex = imageIndexKey;
                selectedNode.StateImageIndex = imageIndexKey;
            }
            else
            {
                selectedNode.SelectedImageIndex = imageIndex;
                selectedNode.ImageIndex = imageIndex;
                selectedNode.StateImageIndex = imageIndex;
            }
        }

        private void SetAsKeyColumn(TreeView treeView)
        {
            //unset previous key column.
            for (int tableCounter = 0; tableCounter < treeView.Nodes.Count; tableCounter++)
            {
                // Only top-level nodes are scanned, so only a key mark at that level is cleared. A
                // cleared node becomes "NotKey" and falls back to the even image of its data type.
                TreeNode existingNode = treeView.Nodes[tableCounter];
                TreeNodeExtraInfo existingNodeExtraInfo = existingNode.Tag as TreeNodeExtraInfo;
                if (existingNodeExtraInfo.Key == "Key")
                {
                    existingNodeExtraInfo.Key = "NotKey";
                    existingNode.Tag = existingNodeExtraInfo;
                    int imageIndex = -1;
                    if (existingNodeExtraInfo.DataType == "General")
                    {
                        imageIndex = 0;
                    }
                    if (existingNodeExtraInfo.DataType == "Text")
                    {
                        imageIndex = 2;
                    }
                    if (existingNodeExtraInfo.DataType == "Number")
                    {
                        imageIndex = 4;
                    }
                    if (existingNodeExtraInfo.DataType == "Date")
                    {
                        imageIndex = 6;
                    }
                    existingNode.SelectedImageIndex = imageIndex;
                    existingNode.ImageIndex = imageIndex;
                    existingNode.StateImageIndex = imageIndex;
                }
            }

            // The key is set after the clearing pass, so choosing the node that is already the key
            // leaves it as the key. The node is also checked.
            TreeNode selectedNodeColumn = treeView.SelectedNode;
            //Set current node as key
            selectedNodeColumn.Checked = true;
            TreeNodeExtraInfo treeNodeExtraInfo = selectedNodeColumn.Tag as TreeNodeExtraInfo;
            treeNodeExtraInfo.Key = "Key";
            selectedNodeColumn.Tag = treeNodeExtraInfo;
            // The key image is the odd index after the type's plain image. For example, Date maps
            // to 7. An unknown type leaves -1.
            int imageIndexKey = -1;
            if (treeNodeExtraInfo.DataType == "General")
            {
                imageIndexKey = 1;
            }
            if (treeNodeExtraInfo.DataType == "Text")
            {
                imageIndexKey = 3;
            }
            if (treeNodeExtraInfo.DataType == "Number")
            {
                imageIndexKey = 5;
            }
            if (treeNodeExtraInfo.DataType == "Date")
            {
                imageIndexKey = 7;
            }
            selectedNodeColumn.SelectedImageIndex = imageIndexKey;
            selectedNodeColumn.ImageIndex = imageIndexKey;
            selectedNodeColumn.StateImageIndex = imageIndexKey;
        }

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the managed designer components are left alone and only the
            // base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes its own controls and handle.
            base.Dispose(disposing);
        }

        #endregion
    }
}
