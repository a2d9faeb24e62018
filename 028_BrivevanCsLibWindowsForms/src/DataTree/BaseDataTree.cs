/*
 * Defines an abstract TreeView base and a tag type that holds a reference to its DataTreeNode.
 */
namespace Brivevan.Cs.Lib.Windows.Forms.DataTree {
  using System.Windows.Forms;

  public abstract class BaseDataTree :TreeView {
    protected BaseDataTree() {
    }

    public abstract class BaseNodeTag {
      public readonly DataTreeNode Node;
      public BaseNodeTag(DataTreeNode node) {
        this.Node = node;
      }
    }
  }
}
