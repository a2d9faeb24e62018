/*
 * Event data that pairs a DataTreeNode with a ToolStripMenuItem; the item can be replaced after
 * construction.
 */
namespace Brivevan.Cs.Lib.Windows.Forms.DataTree {
  using System;
  using System.Windows.Forms;

  public class DataToolStripMenuItemEventArgs : EventArgs {
    public ToolStripMenuItem Item;
    public readonly DataTreeNode Node;

    public DataToolStripMenuItemEventArgs(DataTreeNode node, ToolStripMenuItem item) {
      this.Node = node;
      this.Item = item;
    }
  }
}
