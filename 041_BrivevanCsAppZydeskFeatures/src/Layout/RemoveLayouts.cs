/*
 * Exposes its delete button and read-only description box so a host can relabel them. The control
 * attaches no click handler of its own.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Layout {
    public partial class RemoveLayouts : UserControl {
        public Button DeleteButton {
            get {
                return deleteButton;
            }
        }
        public TextBox DescTextBox {
            get {
                return descTextBox;
            }
        }
        public RemoveLayouts() {
            InitializeComponent();
        }
    }
}
