/*
 * Creates the shared message form that the e-mail, phone message and SMS components of this
 * feature attach their transmitters to. The constructor lists the components that must be
 * supplied. Init fetches them with GetArgument and builds the form from the language settings and
 * the mail client's autofill settings. It then wires the form into the main window: the main
 * window becomes its owner, the form is registered as an MDI child under the key
 * "mailsendmessageform", it gets a layout handler under that same key, and it is registered with
 * the skin provider.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Mail.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
  public class cMessageForm :
    FeatureComponent<MessageForm>
  {
    private LanguageConfig langconf;
    private ZydeskForm mainform;

    /// <summary>
    /// Every type that Init fetches with GetArgument is listed here together with the component
    /// class that provides it.
    /// </summary>
    public cMessageForm()
      : base(FeatureLicense.Time)
    {
      RequireFeatureComponent<IZydeskForm, Features.MainForm.Components.cIZydeskForm>();
      RequireBackendComponent<LanguageConfig, Features.Language.Components.cLanguageConfig>();
      RequireBackendComponent<LicenseModuleMapProvider, Features.License.Components.cLicenseModuleMapProvider>();
      RequireFeatureComponent<IGant<Mod.User.User>, cGant>();
      RequireFeatureComponent<PhoneMessageConfig, cPhoneMessageConfig>();
      RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, Features.Layout.Components.cLayoutHandler>();
      RequireFeatureComponent<SkinProvider, cSkinProvider>();
      RequireFeatureComponent<MailClientConfig, Features.Mail.Components.cMailClientConfig>();

    }

    /// <summary>
    /// The form is created first because the owner, MDI, layout and skin steps below all take the
    /// new instance.
    /// </summary>
    protected override void Init(out MessageForm data)
    {
      langconf = GetArgument<LanguageConfig>();
      Mail.Config.Autofill autofill = GetArgument<MailClientConfig>().Autofill;

      data = new MessageForm(langconf, autofill);
      // The cast yields null if the main window is not a ZydeskForm, and the RegisterMdiChildForm
      // call below then throws, so Init needs the concrete ZydeskForm.
      mainform = GetArgument<IZydeskForm>() as ZydeskForm;
      LicenseModuleMapProvider licenseprovider = GetArgument<LicenseModuleMapProvider>();
      IGant<Mod.User.User> gant = GetArgument<IGant<Mod.User.User>>();
      Mod.ZydeskUser.LayoutHandler layoutHandler = GetArgument<Mod.ZydeskUser.LayoutHandler>();


      data.Owner = mainform;
      
      // Extended Menu Action
      ExtendedToolStripSeparator tsMenuActionsMessagesSeperator = new ExtendedToolStripSeparator("actions_send_message_separator", "Send message separator");

      // Register in View
      ToolStripItemProvider provider = mainform.RegisterMdiChildForm(data, "mailsendmessageform");
      // The layout handler is built from the provider that the MDI registration returned and from
      // the same key, so it has to come after that call.
      layoutHandler.Register(new MdiChildLayoutHandler(provider, data, mainform, "mailsendmessageform"));
      GetArgument<SkinProvider>().Register(data);

    }
  }
}
