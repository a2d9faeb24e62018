/*
 * Blank BaseControl row with its label and panel hidden. Its own components container is created
 * empty and disposed together with the control.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class Hidden : BaseControl
    {

        private System.ComponentModel.IContainer components;

        public Hidden()
        {
            InitializeComponent();

            Label.Visible = false;
            Panel.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.None;
        }
    }
}
