/*
 * Builds the dialout scheduling window (SecretaryForm) and wires it into the main window and the
 * Gantt grid. Init pulls the dependencies declared in the constructor and creates the form with
 * the state machine, the SQL handler and this object as its text source. When a main form exists
 * and the Switch_Secretary module is licensed, it registers the form as an MDI child, as a Tools
 * menu entry with its layout and skin, and as a Gantt context-menu entry. Every path that opens
 * the form ends in AutoFillFromGantt, which prefills the phone target handler's selected user.
 * Logging in copies the agent's own ID into AgentID.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Components;
using System;
using System.Windows.Forms;
using Brivevan.Cs.Plugins.Zydesk.Switch;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;

namespace Brivevan.Cs.Plugins.Switch.Components
{
  /// <summary>
  /// Implementing SecretaryControl.ILanguage lets this component hand itself to SecretaryForm as
  /// the source of every localized label and of AgentID.
  /// </summary>
  public class cSecretaryForm : FeatureComponent<SecretaryForm>, SecretaryControl.ILanguage
  {

    #region Private Fields

    private LanguageConfig langconf;
    /// <summary>
    /// Main window that owns the form; when it is null, Init skips all menu, MDI, skin and
    /// context-menu registration.
    /// </summary>
    private ZydeskForm _mainform;
    private StateMachine.StateMachine newStateMachine;

    /// <summary>
    /// Same object as the data produced by Init; the event handlers below use it to show and fill
    /// the window.
    /// </summary>
    private SecretaryForm form;
    /// <summary>
    /// Menu item that opens the form; its checked state is used as a one-shot trigger, not as a
    /// toggle.
    /// </summary>
    private ToolStripItemProvider itemProvider;

    private Brivevan.Cs.App.Zydesk.IGant<Brivevan.Cs.Mod.User.User> gant;

    private LicenseModuleMapProvider moduleMap;

    #endregion




    #region Constructors

    /// <summary>
    /// Each Require call pairs a needed type with the component that supplies it, and GetArgument
    /// in Init returns those instances; the component itself is gated by the Operator license.
    /// </summary>
    public cSecretaryForm()
      : base(FeatureLicense.Operator)
    {
      RequireFeatureComponent<IZydeskForm, Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cIZydeskForm>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
      RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, cGant>();
      RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
      RequireFeatureComponent<SkinProvider, cSkinProvider>();
      RequireBackendComponent<Brivevan.Cs.Lib.Configuration.ConfReader, cConfReader>();
      RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
      RequireBackendComponent<MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();
      RequireFeatureComponent<PhoneActionTargetHandler, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cPhoneActionTargetHandler>();
    }

    #endregion




    #region Init

    private PhoneActionTargetHandler targetHandler;
    
    
    protected override void Init(out SecretaryForm data)
    {
      moduleMap = GetArgument<LicenseModuleMapProvider>();
      MsSqlHandler mssqlhandler = GetArgument<MsSqlHandler>();

      langconf = GetArgument<LanguageConfig>();
      targetHandler = GetArgument<PhoneActionTargetHandler>();
      newStateMachine = GetArgument<StateMachine.StateMachine>();
      // The subscription is made before the form exists, so a login that happens later still
      // reaches AgentID.
      newStateMachine.PropertyChanged += OnPropertyChanged;

      // Passing this supplies the form with the ILanguage strings and AgentID.
      data = new SecretaryForm(newStateMachine, mssqlhandler, this); //takes the user, init and the language as parameters

      _mainform = GetArgument<IZydeskForm>().Form;

      data.Text = langconf.EntryString(LanguageIdentifiers.DialoutMenu, "Dialout");
      // Setting Owner keeps the window tied to the main window, which is null if no main form was
      // supplied.
      data.Owner = _mainform;

      form = data;

      gant = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
      LayoutHandler handler = GetArgument<LayoutHandler>();

      // The id "secretaryform" matches the key used for the MDI and layout registrations below;
      // the label is the localized dialout text followed by "...".
      itemProvider = new ToolStripItemProvider(
        "secretaryform"
        , null
        , langconf.EntryString(LanguageIdentifiers.DialoutMenu, "Dialout") + "..."
        , null
      );

      // Both subscriptions are made whether or not the module is licensed, but only the registered
      // menu item and context entry lead to them.
      itemProvider.CheckedChanged += scheduledialout_CheckedChanged;
      form.VisibleChanged += OnVisiblityChanged;

      ExtendedToolStripSeparator separator = new ExtendedToolStripSeparator("actions_schedule_dialout_separator", "Schedule dialout separator");
            
      // If either check fails, the form exists but no menu item or context entry is registered, so
      // nothing in this class ever shows it.
      if ((_mainform != null))
      {
        if (moduleMap.HasModule(FeatureModule.Switch_Secretary))
        {
          _mainform.RegisterMdiChildForm(data, "secretaryform");

          handler.Register(new MdiChildLayoutHandler(itemProvider, data, _mainform, "secretaryform"));
          
          // The item is followed by a separator, and the pair is inserted at the top of the Tools
          // menu.
          IExtendedToolStripItem[] modstateitems = new IExtendedToolStripItem[] { itemProvider.ToToolStripMenuItem(), separator };
              
          _mainform.RegisterToolStripMenuItems(MenuStripPath.Tools, modstateitems, MenuStripItemPosition.First);
          
          // This is the only place the Gantt context-menu hook is attached, so the dialout entry
          // depends on Switch_Secretary as well as the Switch_DialOut check inside the handler.
          gant.GridContextMenuStripOpening += gant_GridContextMenuStripOpening;

          GetArgument<SkinProvider>().Register(data);
        }
      }
    }
    #endregion

    
    #region OnPropertyChanged
    
    private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if(e.PropertyName.Equals("IsLoggedIn"))
      {
        // AgentID is updated only on login; a logout leaves the last agent ID in place, and it
        // stays 0 until the first login.
        if(newStateMachine.IsLoggedIn)
        {
          AgentID = newStateMachine.OwnAgentId;
        }
      }
    }
    
    #endregion

    #region OnVisiblityChanged

    private void OnVisiblityChanged(object sender, EventArgs e)
    {
      // Only the transition to visible triggers a prefill; hiding the form leaves its fields
      // untouched.
      if (form.Visible)
      {
        AutoFillFromGantt();
      }
    }

    #endregion

    #region gant_GridContextMenuStripOpening

    void gant_GridContextMenuStripOpening(object sender, GridContextMenuStripOpeningEventArgs<Brivevan.Cs.Mod.User.User> e)
    {
      Brivevan.Cs.Mod.User.User user = gant?.LastSelected;
      // No entry is added when nothing is selected or when the selection is a zone definition.
      if (user == null || user.TypeName == UsrTypeName.ZoneDefinition) return;
      if (moduleMap.HasModule(FeatureModule.Switch_DialOut))
      {
        // The separator is added only when other items already exist, so an otherwise empty menu
        // does not begin with a separator.
        if (e.Items.Count > 0) e.Items.Add(new ToolStripSeparator());

        ToolStripMenuItem mi = new ToolStripMenuItem(langconf.EntryString(LanguageIdentifiers.ScheduleDialoutTo, "Schedule Dialout to") + " " + e.Key.DisplayName, null, DisplayScheduleDialoutForm);
        e.Items.Add(mi);
      }

    }

    #endregion

    #region DisplayScheduleDialoutForm

    /// <summary>
    /// This event is raised when the context menu is created
    /// and a Schedule Dialout item's clicked
    /// </summary>
    void DisplayScheduleDialoutForm(object sender, EventArgs e)
    {
      // Show raises VisibleChanged, and OnVisiblityChanged then prefills the form; if the form is
      // already visible, no such event fires, so the prefill is called directly.
      if (!form.Visible)
      {
        form.Owner = _mainform;
        form.Show();
      }
      else
      {
        AutoFillFromGantt();
      }

    }

    #endregion

    #region scheduledialout_CheckedChanged

    private void scheduledialout_CheckedChanged(object sender, EventArgs e)
    {
      if (itemProvider.Checked)
      {
        // When called from another thread, the same handler is queued on the form's UI thread with
        // the same arguments and this call ends.
        if (form.InvokeRequired)
        {
          form.BeginInvoke(new EventHandler(scheduledialout_CheckedChanged), sender, e);
        }
        else
        {
          if (!form.Visible)
          {
            form.Show();
          }

          // Clearing Checked turns the item back into a plain command; if that raises
          // CheckedChanged again, the handler exits at the first test because Checked is now
          // false.
          itemProvider.Checked = false;
        }
      }
    }

    #endregion

    #region AutoFillFromGantt

    private void AutoFillFromGantt()
    {
      Brivevan.Cs.Mod.User.User user = targetHandler.SelectedUser;

      string targetAddress, targetNumber, targetId, targetDeviceId;
      TargetDeviceType targetDeviceType;
      // If no target is found, or its address is null, the form keeps its current contents;
      // otherwise it gets the selected user's display name and the target address.
      if (targetHandler.GetTarget(out targetAddress, out targetNumber, out targetId, out targetDeviceType, out targetDeviceId, true))
      {
        // The selected user got a target address (= company phone number in this context)
        if (targetAddress != null)
        {
          // Update controller to include selected contact
          form.FillInfo(user.DisplayName, targetAddress);
        }
      }

    }

    #endregion


    #region SecretaryControl.ILanguage Members

    /// <summary>
    /// Each property looks up its entry on every read and falls back to the given English text, so
    /// a language change shows up the next time the form reads it.
    /// </summary>
    public string ScheduleADialoutTab { get { return langconf.EntryString(LanguageIdentifiers.ScheduleADialoutTab, "Schedule a Dialout"); } }
    public string UpcomingDialoutsTab { get { return langconf.EntryString(LanguageIdentifiers.UpcomingDialouts, "Upcoming Dialouts"); } }
    public string DialoutWhoShouldBeCalled { get { return langconf.EntryString(LanguageIdentifiers.DialoutWhoShouldBeCalled, "DIALOUT - Who should be called?"); } }
    public string Number { get { return langconf.EntryString(LanguageIdentifiers.Number, "Number"); } }
    public string Name { get { return langconf.EntryString(LanguageIdentifiers.Name, "Name"); } }
    public string ScheduleTo { get { return langconf.EntryString(LanguageIdentifiers.ScheduleTo, "Schedule to"); } }
    public string Now { get { return langconf.EntryString(LanguageIdentifiers.Now, "Now"); } }
    public string Note { get { return langconf.EntryString(LanguageIdentifiers.Note, "Note"); } }
    public string OutgoingcallWhoRequestedTheDialout { get { return langconf.EntryString(LanguageIdentifiers.OutgoingcallWhoRequestedTheDialout, "OUTGOING CALL - Who requested the dialout?"); } }
    public string NoDialoutNumberEntered { get { return langconf.EntryString(LanguageIdentifiers.NoDialoutNumberEntered, "No dialout number entered"); } }
    public string NotConnected { get { return langconf.EntryString(LanguageIdentifiers.NotConnected, "Not connected"); } }
    public string ScheduleDialout { get { return langconf.EntryString(LanguageIdentifiers.ScheduleDialout, "Schedule Dialout"); } }
    /// <summary>
    /// Same entry as UpcomingDialoutsTab but upper-cased, for example "Upcoming Dialouts" becomes
    /// "UPCOMING DIALOUTS".
    /// </summary>
    public string UpcomingDialouts { get { return langconf.EntryString(LanguageIdentifiers.UpcomingDialouts, "Upcoming Dialouts").ToUpper(); } }
    public string ScheduledTo { get { return langconf.EntryString(LanguageIdentifiers.ScheduledTo, "Scheduled to"); } }
    public string Dialout { get { return langconf.EntryString(LanguageIdentifiers.Dialout, "Dialout"); } }
    public string OutgoingCal { get { return langconf.EntryString(LanguageIdentifiers.OutgoingCal, "Outgoing Call"); } }
    public string DeleteSelected { get { return langconf.EntryString(LanguageIdentifiers.DeleteSelected, "Delete Selected"); } }
    public string NoUpcomingDialouts { get { return langconf.EntryString(LanguageIdentifiers.NoUpcomingDialouts, "No upcoming dialouts"); } }
    public string NoDialoutsSelected { get { return langconf.EntryString(LanguageIdentifiers.NoDialoutsSelected, "No dialouts selected"); } }
    public string DialoutsSelected { get { return langconf.EntryString(LanguageIdentifiers.DialoutsSelected, "dialouts selected"); } }
    /// <summary>
    /// The only non-text member; OnPropertyChanged sets it, not the language configuration.
    /// </summary>
    public int AgentID { get; set; }
    public string OnBehalfOf { get { return langconf.EntryString(LanguageIdentifiers.OnBehalfOf, "On behalf of"); } }
    public string Close { get { return langconf.EntryString(LanguageIdentifiers.Close, "Close"); } }
    public string HelpDialout { get { return langconf.EntryString(LanguageIdentifiers.HelpDialout, "Create a dialout if you need to call someone at a specific time."); } }
    public string HelpOutgoing { get { return langconf.EntryString(LanguageIdentifiers.HelpOutgoing, "Enter a number and a name if you need to make an outgoing call during you dialout call."); } }

    #endregion
  }
}
