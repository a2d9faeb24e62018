/*
 * A Windows Forms MDI grid of Huntgroup rows, built on an empty GridSource. Its setup only creates
 * the designer container and turns off automatic scaling.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    public partial class HuntgroupMembership : MdiGrid<Huntgroup>
    {
        private IContainer components = null;

        public HuntgroupMembership()
            : base(new GridSource<Huntgroup>())
        {            
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }
}
