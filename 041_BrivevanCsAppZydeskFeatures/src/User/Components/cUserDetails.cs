/*
 * Creates the user details window under the Time license from the details display and the language
 * config. After construction, the window is given the main form as its Owner. It is then
 * registered with the skin provider as an MDI child form, so it relies on the display, skin
 * provider and main form components declared in the constructor.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using System.Windows.Forms;


namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{    
    class cUserDetails:FeatureComponent<UserDetails>
    {        
        public cUserDetails()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireFeatureComponent<UserDetailsDisplay, cUserDetailsDisplay>();
            this.RequireFeatureComponent<SkinProvider, cSkinProvider>();
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        protected override void Init(out UserDetails data)
        {
            UserDetailsDisplay display = this.GetArgument<UserDetailsDisplay>();
            LanguageConfig lang = this.GetArgument<LanguageConfig>();
            // The as cast yields null when the main form is not a ZydeskForm. In that case Owner
            // is set to null instead of an exception being thrown.
            ZydeskForm mainForm = this.GetArgument<IZydeskForm>() as ZydeskForm;
            data= new UserDetails (display,lang);
            data.Owner = mainForm;
            // Skin registration happens only after the window is built and owned, with
            // MdiChildForm as the registered type.
            this.GetArgument<Skins.SkinProvider>().Register<MdiChildForm>(data);

        }
    }
}
