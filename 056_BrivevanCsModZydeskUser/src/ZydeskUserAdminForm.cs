/*
 * Hosts a ZydeskUserAdmin control in a form that closes when the control raises SavePressed or
 * Cancel is clicked; Init passes the handler and user provider through to the control.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public partial class ZydeskUserAdminForm : MdiForm
    {
        public ZydeskUserAdminForm()
        {
            InitializeComponent();

            // The designer's last SetChildIndex leaves the admin control topmost, so this lifts
            // the button above it.
            cancelbutton.BringToFront();
            zydeskUserAdmin1.SavePressed += new System.EventHandler(zydeskUserAdmin1_SavePressed);
        }

        public void Init(ZydeskUserHandler zydeskuserhandler, UserProvider userprovider)
        {
            zydeskUserAdmin1.Init(zydeskuserhandler, userprovider);
        }
        
        private void zydeskUserAdmin1_SavePressed(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void cancelbutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
