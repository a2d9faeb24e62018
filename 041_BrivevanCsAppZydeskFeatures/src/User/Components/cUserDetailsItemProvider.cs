/*
 * Hosts the user details window in the main form. Init registers the window as an MDI child under
 * a fixed key and wraps the returned handle in a UserDetailsItemProvider. It then registers a
 * layout handler for the same window with the layout handler component.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    class cUserDetailsItemProvider : FeatureComponent<UserDetailsItemProvider>
    {
        public cUserDetailsItemProvider()
            : base(new FeatureLicense[] { FeatureLicense.Time})
        {
            this.RequireFeatureComponent<UserDetails, cUserDetails>();
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            this.RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
        }

        protected override void Init(out UserDetailsItemProvider data)
        {
            var ud = this.GetArgument<UserDetails>();
            IZydeskForm ih = this.GetArgument<IZydeskForm>();
            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler le = this.GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
            var tip = ih.RegisterMdiChildForm(ud, "user_user_details_item_provider");
            data = new UserDetailsItemProvider(tip);
            // The main form is cast directly to MdiMainForm, so it must be one or this throws
            // InvalidCastException. The layout uses its own key, separate from the MDI
            // registration key.
            le.Register(new MdiChildLayoutHandler(tip, ud, (MdiMainForm)ih, "mdichildformuserdetails"));
        }
    }
}
