/*
 * Builds the user column of the Gant grid and the columns that go with it, then wires the search,
 * organization-navigation, tooltip and context-menu behaviour around it. The constructor declares
 * the components this class depends on, and Init fetches them and sets up the rest. Init creates
 * the main ZUserColumn with its painter, registers phone-number destination columns and plain text
 * columns with both the grid and the layout handler, and subscribes to configuration, group-tree,
 * form and keyboard events. The handlers share state held in fields: the organization root node, a
 * flag that forces it to be looked up again, the user id to reselect, and the type-ahead buffer
 * with its timestamp. Init must run before any handler fires, because every handler reads fields
 * that only Init assigns.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.Sql;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.ExtendedDirectory;
using Brivevan.Cs.Mod.User.InnerTypes;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    /// <summary>
    /// A feature component gated by FeatureLicense.Time whose data object is the ZUserColumn
    /// created in Init. Its event handlers read the current grid selection through TData
    /// (SelectedCount, SelectedAt, LastSelected) and set TData.Subtext.
    /// </summary>
    public class cZUserColumn : FeatureComponent<ZUserColumn>
    {
        #region Construction
        /// <summary>
        /// Every type that Init and the handlers fetch with GetArgument is declared here, each
        /// paired with the component class that supplies it. They are split into feature, backend
        /// and login requirements.
        /// </summary>
        public cZUserColumn()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<IGant<Mod.User.User>, cGant>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<UserDetailsItemProvider, cUserDetailsItemProvider>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireFeatureComponent<StringFormatter.Config.Config, cConfig>();
            RequireFeatureComponent<UserGroupSelector, cUserGroupSelector>();
            RequireFeatureComponent<ZGroupDisplay, cZGroupDisplay>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<UserDetails, cUserDetails>();
            
            RequireFeatureComponent<SearchAccessor, cSearchAccessor>();

            RequireFeatureComponent<TimeConfig, cTimeConfig>();
            RequireFeatureComponent<EditorInitializer, cEditorInitializer>();

            RequireFeatureComponent<User.Settings.UserConfig, cUserConfigcs>();

            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireFeatureComponent<UserManagedByProvider, cUserManagedByProvider>();
            RequireFeatureComponent<GroupTreeUserMenuItem, cGroupTreeUserMenuItem>();

            RequireBackendComponent<ConfReader, Configuration.Components.cConfReader>();
            RequireBackendComponent<UserPbxProvider, cUserPbxProvider>();

            RequireFeatureComponent<UserDetailsDisplay, cUserDetailsDisplay>();
            RequireFeatureComponent<UserOrganizationProvider, cUserOrganizationProvider>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();

            RequireFeatureComponent<MobilePresenceProvider, cMobilePresenceProvider>();

            // The configurator controller is the only requirement declared as a login component;
            // Init later subscribes to its Apply event to refresh the shortcut tooltips.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();

            RequireFeatureComponent<GantConfig, cGantColumnConfig>();
            RequireFeatureComponent<ISecurityProvider, Operator.Components.cSecurityProvider>();
        }
        #endregion

        /// <summary>
        /// The order of steps matters here. Fields are assigned before anything uses them: the
        /// painter exists before the column that draws with it, custom01 is created before
        /// SetCustomColumnText sets its caption, and userConfig is set before SetToolTipDetails
        /// reads it. Each column follows the same pattern: create it, set its caption from the
        /// language config, set its TextId, enable sorting, register it with the grid, and register
        /// a layout handler under the same TextId in the Gant layout family.
        /// </summary>
        protected override void Init(out ZUserColumn data)
        {
            gantConfig = GetArgument<GantConfig>();
            editorinitializer = GetArgument<EditorInitializer>();
            moduleProvider = GetArgument<LicenseModuleMapProvider>();

            groupDisplay = GetArgument<ZGroupDisplay>();
            igant = GetArgument<IGant<Mod.User.User>>();
            Mod.ZydeskUser.LayoutHandler layout = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            langconfig = GetArgument<LanguageConfig>();
            userdetailsprovider = GetArgument<UserDetailsItemProvider>();
            userprovider = GetArgument<UserProvider>();
            Features.StringFormatter.Config.Config stringformatconfig = GetArgument<Features.StringFormatter.Config.Config>();
            userDetails = GetArgument<UserDetails>();

            search = GetArgument<SearchAccessor>();

            timeconfig = GetArgument<TimeConfig>();

            sqlHandler = GetArgument<MsSqlHandler>();

            groupselector = GetArgument<UserGroupSelector>();
            usermenuhandler = GetArgument<GroupTreeUserMenuItem>();

            mobileprovider = GetArgument<MobilePresenceProvider>();

            // The painter is kept in a field so that SetToolTipDetails can swap its TooltipDetails
            // later, whenever the display settings are applied.
            painter = new ZUserColumnPainter(igant.Grid.ToolTipHandler, stringformatconfig.PhonenumberGridFormatter);
            ZUserColumnDataProvider dataprovider = new ZUserColumnDataProvider();
            // The main column is built on the Gant grid with a new data provider; the destination
            // columns below are also attached to it through AddColumn.
            data = new ZUserColumn(igant.Grid, dataprovider, painter, langconfig);
            // Extra items are added to this column's context menu on every opening; see
            // data_ColumnContextMenuOpening.
            data.ColumnContextMenuOpening += new GridContextMenuStripOpeningEventHandler<Mod.User.User>(data_ColumnContextMenuOpening);
            data.TextId = "gantcolumnusers";
            data.SortEnabled = true;
            igant.RegisterColumn(data);
            // "gantcolumnusers" is used both as the column's TextId and as its layout key, so
            // saved layouts find the column under that name.
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(data, "gantcolumnusers", LayoutFamily.Gant));

            ConfReader confReader = GetArgument<ConfReader>();

            ConfSection<ConfInterfaces> interfaces = confReader.GetInterfacesConfig();
            // Reads which user number is treated as the mobile number, passing mobile_phonenumber
            // to Read as the fallback value. The setting decides the presence protocols of the
            // office and mobile columns below.
            MobilePresenceProvider.MobileNumberColumn mobilecolumn = interfaces.AsEnum<Features.Presence.MobilePresenceProvider.MobileNumberColumn>()
              .Read(ConfInterfaces.mobileNumberColumn, Features.Presence.MobilePresenceProvider.MobileNumberColumn.mobile_phonenumber);

            UserPbxProvider pbxprovider = GetArgument<UserPbxProvider>();

            Pbx pbx = pbxprovider.Pbx;
            securityProvider = GetArgument<ISecurityProvider>();

            //Office Presence icons
            string protocol;
            string endpointPartition = string.Empty;
            // Chooses the office presence protocol from the PBX type. Only one case also reads an
            // endpoint partition, taken from the proxy config's overridePartition entry; every
            // other PBX leaves the partition empty, and an unknown PBX gets an empty protocol.
            switch (pbx)
            {
                case Pbx.BroadWorks:
                    protocol = "broadworks.presence";
                    break;
                case Pbx.CiscoUCM:
                    protocol = "cucm.address";
                    endpointPartition = confReader.GetCiscoUserProxyConfig()[CiscoUserProxy.overridePartition]; ;
                    break;
                case Pbx.Panasonic:
                    protocol = "office.presence";
                    break;
                case Pbx.Ocs:
                    protocol = "ocs.presence";
                    break;
                default:
                    protocol = "";
                    break;
            }

            string mobileprotocol = "mobile.presencev2";

            // When the office number is configured as the mobile number, the office column
            // switches to the mobile presence protocol and drops the partition. For example, a PBX
            // that set a partition plus office_phonenumber ends with protocol "mobile.presencev2"
            // and partition "".
            if (mobilecolumn == MobilePresenceProvider.MobileNumberColumn.office_phonenumber) //Office number is mobile number
            {
                protocol = "mobile.presencev2";
                endpointPartition = string.Empty;
            }

            // Any setting other than mobile_phonenumber blanks the mobile column's protocol. So
            // office_phonenumber moves mobile presence onto the office column, while
            // mobile_phonenumber keeps the PBX protocol on the office column and the mobile
            // protocol on the mobile column.
            if (mobilecolumn != MobilePresenceProvider.MobileNumberColumn.mobile_phonenumber)//Disable mobile number in column
                mobileprotocol = "";


            // The office destination column formats OfficePhonenumber through the grid phone
            // formatter and uses the protocol and partition chosen above. It is registered with
            // the grid and also added to the main column.
            DestinationColumn officeNumber = new DestinationColumn(new DestinationColumn.Formatter( u => stringformatconfig.PhonenumberGridFormatter.FormatString(u.OfficePhonenumber)), TargetDeviceType.SoftClient, "officephone", protocol, endpointPartition, null, "OfficePhone");
            officeNumber.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_office);
            officeNumber.TextId = "gantcolumnuser_officephone";
            officeNumber.SortEnabled = true;
            igant.RegisterColumn(officeNumber);
            data.AddColumn(officeNumber);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(officeNumber, officeNumber.TextId, LayoutFamily.Gant));

            // The mobile column differs from the other destination columns in two slots: it passes
            // the mobile presence provider where they pass the partition, and
            // mobileprovider.PreparePhonenumber where they pass null.
            DestinationColumn mobile = new DestinationColumn(new DestinationColumn.Formatter(u => stringformatconfig.PhonenumberGridFormatter.FormatString(u.MobilePhonenumber)), TargetDeviceType.Cel, "mobilephone", mobileprotocol, mobileprovider, mobileprovider.PreparePhonenumber, "MobilePhone");
            mobile.Name = "Mobile";
            mobile.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_mobile);
            mobile.TextId = "gantcolumnuser_mobilephone";
            mobile.SortEnabled = true;
            igant.RegisterColumn(mobile);
            data.AddColumn(mobile);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(mobile, mobile.TextId, LayoutFamily.Gant));

            // This column always uses the fixed "ocs.presence" protocol, whatever the PBX or
            // mobile setting, but it shares the endpoint partition worked out above.
            DestinationColumn lyncNumber = new DestinationColumn(new DestinationColumn.Formatter( u => stringformatconfig.PhonenumberGridFormatter.FormatString(u.LyncNumber)), TargetDeviceType.SoftClient, "lyncphone", "ocs.presence", endpointPartition, null, "Lync");
            lyncNumber.Name = "Lync Number";
            lyncNumber.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_lyncnumber, "Lync number");
            lyncNumber.TextId = "gantcolumnuser_lyncnumber";
            lyncNumber.SortEnabled = true;
            igant.RegisterColumn(lyncNumber);
            data.AddColumn(lyncNumber);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(lyncNumber, lyncNumber.TextId, LayoutFamily.Gant));

            // The short-number column takes the same protocol, partition and final argument as the
            // office column, so it follows any mobile-presence switch made above.
            DestinationColumn shortnumber = new DestinationColumn(new DestinationColumn.Formatter( u => stringformatconfig.PhonenumberGridFormatter.FormatString(u.ShortPhonenumber)), TargetDeviceType.SoftClient, "shortphonenumber", protocol, endpointPartition, null, "OfficePhone");
            shortnumber.Name = "Short Number";
            shortnumber.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_shortphonenumber, "Short number");
            shortnumber.TextId = "gantcolumnuser_shortphonenumber";
            shortnumber.SortEnabled = true;
            igant.RegisterColumn(shortnumber);
            data.AddColumn(shortnumber);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(shortnumber, shortnumber.TextId, LayoutFamily.Gant));

            // The plain text columns from here on only read a user property. Unlike the
            // destination columns, they are registered with the grid and the layout but are not
            // added to the main column through AddColumn.
            GridColumn<Mod.User.User> smtpaddress = new GridColumn<Mod.User.User>(delegate(Mod.User.User u) { return u.SmtpAddress; });
            smtpaddress.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_smtpaddress);
            smtpaddress.TextId = "gantcolumnuser_smtpaddress";
            smtpaddress.SortEnabled = true;
            igant.RegisterColumn(smtpaddress);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(smtpaddress, smtpaddress.TextId, LayoutFamily.Gant));

            GridColumn<Mod.User.User> department = new GridColumn<Mod.User.User>(delegate(Mod.User.User u) { return u.Department; });
            department.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_department);
            department.TextId = "gantcolumnuser_department";
            department.SortEnabled = true;
            igant.RegisterColumn(department);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(department, department.TextId, LayoutFamily.Gant));

            GridColumn<Mod.User.User> company = new GridColumn<Mod.User.User>(delegate(Mod.User.User u) { return u.Company; });
            company.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_company, "Company");
            company.TextId = "gantcolumnuser_company";
            company.SortEnabled = true;
            igant.RegisterColumn(company);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(company, company.TextId, LayoutFamily.Gant));

            //Custom column Custom01
            custom01 = new GridColumn<Mod.User.User>(delegate(Mod.User.User u) { return u.Custom01; });
            // The caption comes from SetCustomColumnText rather than being set inline, because
            // Display_ApplyPressed calls the same method again when the configured custom caption
            // changes.
            SetCustomColumnText();
            custom01.TextId = "gantcolumnuser_custom01";
            custom01.SortEnabled = true;
            igant.RegisterColumn(custom01);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(custom01, custom01.TextId, LayoutFamily.Gant));

            GridColumn<Mod.User.User> organization = new GridColumn<Mod.User.User>(delegate(Mod.User.User u) { return u.Organization; });
            organization.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_organization, "Organization");
            organization.TextId = "gantcolumnuser_organization";
            organization.SortEnabled = true;
            igant.RegisterColumn(organization);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(organization, organization.TextId, LayoutFamily.Gant));

            GridColumn<Mod.User.User> title = new GridColumn<Mod.User.User>(delegate(Mod.User.User u) { return u.Title; });
            title.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_title, "Title");
            title.TextId = "gantcolumnuser_title";
            title.SortEnabled = true;
            igant.RegisterColumn(title);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(title, title.TextId, LayoutFamily.Gant));


            // Builds the keywords cell text. stringsFilled works as a two-bit mask: 1 means the
            // user's own keywords are present, and 2 means any of description, imported keywords
            // or info is present. Keywords only gives 1, description only gives 2, both give 3,
            // and none gives 0, which falls to the default branch and shows an empty cell.
            GridColumn<Mod.User.User>.StringTranslator keywordTranslator = delegate(Mod.User.User u)
            {
                int stringsFilled = 0;
                if (u.UserAlt.HasKeywords)
                {
                    stringsFilled += 1;
                }

                if (u.UserAlt.HasUsrDescription || u.UserAlt.HasImportedKeywords || u.UserAlt.HasUsrInfo)
                {
                    stringsFilled += 2;
                }

                string keywords;

                switch (stringsFilled)
                {
                    case 1:
                        // The SortKeywords setting chooses between the sorted keyword text and the
                        // keywords exactly as stored.
                        if (GetArgument<User.Settings.UserConfig>().Display.Configurator.SortKeywords)
                        {
                            keywords = u.UserAlt.GetSortedKeywords();
                        }
                        else
                        {
                            keywords = u.UserAlt.Keywords;
                        }
                        break;

                    case 2:
                        if (u.UserAlt.HasUsrDescription && u.UserAlt.HasUsrInfo)
                            keywords = this.CombineStrings(u.UserAlt.UsrDescription,
                                                           u.UserAlt.UsrInfo,
                                                           u.UserAlt.ImportedKeywords);
                        else if (u.UserAlt.HasUsrDescription)
                            keywords = this.CombineStrings(u.UserAlt.UsrDescription,
                                                           u.UserAlt.ImportedKeywords);
                        else
                            keywords = this.CombineStrings(u.UserAlt.UsrInfo,
                                                           u.UserAlt.ImportedKeywords);

                        break;

                    case 3:
                        if (GetArgument<User.Settings.UserConfig>().Display.Configurator.SortKeywords)
                        {
                            keywords = u.UserAlt.GetSortedKeywords();
                        }
                        else
                        {
                            keywords = u.UserAlt.Keywords;
                        }

                        keywords = this.CombineStrings(keywords,
                                                       u.UserAlt.UsrDescription.Replace(UserAlt.ADDescSeperator, Environment.NewLine),
                                                       u.UserAlt.UsrInfo.Replace("\r", "").Replace("\n", " ").Replace(UserAlt.ADDescSeperator, Environment.NewLine),
                                                       u.UserAlt.ImportedKeywords);
                        break;

                    default:
                        return "";
                }

                // Removes CRs and replaces each LF with KeywordSeparator. For example, "a\r\nb"
                // with separator "; " becomes "a; b". The space fallback in CombineStrings does
                // not apply here, so an empty separator joins the parts with nothing between them.
                return keywords.Replace("\r", "").Replace("\n", GetArgument<User.Settings.UserConfig>().Display.Configurator.KeywordSeparator);
            };

            // The keywords column is sortable like the others, so sorting uses the combined text
            // produced by the translator.
            GridColumn<Mod.User.User> keywords = new GridColumn<Mod.User.User>(keywordTranslator);
            keywords.Text = langconfig.EntryString(LanguageIdentifiers.user_keyword_gantt_column);
            keywords.TextId = "gantcolumnuser_keywords";
            keywords.SortEnabled = true;
            igant.RegisterColumn(keywords);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>( keywords, keywords.TextId, LayoutFamily.Gant));

            GridColumn<Mod.User.User> office = new GridColumn<Mod.User.User>(delegate(Mod.User.User u) { return u.Office; });
            office.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_office_name);
            office.TextId = "gantcolumnuser_officename";
            office.SortEnabled = true;
            igant.RegisterColumn(office);
            layout.Register(new GridColumnLayoutHandler<Mod.User.User>(office, office.TextId, LayoutFamily.Gant));

            // This provider is only used below, as the source for the alternative-contact column.
            UserBaseProvider UBprovider = GetArgument<UserBaseProvider>();
            
            //Managed by
            if (moduleProvider.HasModule(FeatureModule.Time_ManagedByColumn))
            {
                // The managed-by column exists only when this module is licensed. Otherwise
                // managedbyprovider and managedby stay null; managedbyprovider_DataUpdate reads
                // managedby but is only subscribed inside this block.
                managedbyprovider = GetArgument<UserManagedByProvider>();
                managedbyprovider.DataUpdate += new EventHandler(managedbyprovider_DataUpdate);
                ManagedByPainter managedByPainter = new ManagedByPainter();
                // A two-type column: the provider supplies a UserBase value for each row, and
                // ManagedByPainter draws that value's display name.
                managedby = new GridColumn<Mod.User.User, UserBase>(managedbyprovider, managedByPainter);
                managedbyprovider.DataUpdate += (object o, EventArgs e) => managedby.Invalidate();
                managedby.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_managedby);
                managedby.TextId = "gantcolumnuser_managedby";
                managedby.SortEnabled = true;
                igant.RegisterColumn(managedby);
                layout.Register(new GridColumnLayoutHandler<Mod.User.User>(managedby, managedby.TextId, LayoutFamily.Gant));
            }


            // Both extended-user columns are created only when Time_Extend_User is licensed. The
            // same module check also controls the delete item in the context menu.
            if (moduleProvider.HasModule(FeatureModule.Time_Extend_User))
            {
                // Flattens the extended text to one line: CRs are removed and each LF becomes "/",
                // so "a\r\nb" shows as "a/b". Of all the columns here, only this one is also
                // passed to RegisterGantColumn.
                GridColumn<Mod.User.User> extendedtext = new GridColumn<Mod.User.User>( delegate (Mod.User.User u) { return u.UserAlt.Text.Replace("\r", "").Replace("\n", "/"); });
                extendedtext.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_extended_text);
                extendedtext.TextId = "gantcolumnuser_extendedtext";
                igant.RegisterColumn(extendedtext);
                layout.Register(new GridColumnLayoutHandler<Mod.User.User>(extendedtext, extendedtext.TextId, LayoutFamily.Gant));
                igant.RegisterGantColumn(extendedtext);

                // Reuses ManagedByPainter, so an alternative contact is drawn the same way as a
                // manager: its display name, or nothing when the UserBase is empty.
                GridColumn<Mod.User.User, UserBase> alternative = new GridColumn<Mod.User.User, UserBase>(new AlternativeUserProvider(UBprovider), new ManagedByPainter());
                alternative.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_extended_contact);
                alternative.TextId = "gantcolumnuser_extendedcontact";
                igant.RegisterColumn(alternative);
                layout.Register(new GridColumnLayoutHandler<Mod.User.User>(alternative, alternative.TextId, LayoutFamily.Gant));
            }


            // Drives the type-ahead jump implemented in Grid_KeyDown.
            igant.Grid.KeyDown += new KeyEventHandler(Grid_KeyDown);


            //Search
            searchDepartment = new ToolStripItemProvider("search_department_shortcut",
                                                                            langconfig.EntryString(LanguageIdentifiers.shortcutgroup_search),
                                                                            langconfig.EntryString(LanguageIdentifiers.search_department), null,
                                                                            timeconfig.Shortcuts.SearchDepartment);
            // The six shortcut items below share the search shortcut group caption and take their
            // key bindings from timeconfig. Each handler acts only when Checked turns true and
            // then resets it, so every item behaves as a one-shot command.
            searchDepartment.CheckedChanged += searchDepartment_CheckedChanged;

            searchDepartmentOffice = new ToolStripItemProvider("search_department_office_shortcut",
                                                               langconfig.EntryString(LanguageIdentifiers.shortcutgroup_search),
                                                               langconfig.EntryString(LanguageIdentifiers.search_department_office), null,
                                                               timeconfig.Shortcuts.SearchDepartmentOffice);
            searchDepartmentOffice.CheckedChanged += searchDepartmentOffice_CheckedChanged;

            searchCompanyDepartment = new ToolStripItemProvider("search_company_department_shortcut",
                                                                langconfig.EntryString(LanguageIdentifiers.shortcutgroup_search),
                                                                langconfig.EntryString(LanguageIdentifiers.search_company_department), null,
                                                                timeconfig.Shortcuts.SearchCompanyDepartment);
            searchCompanyDepartment.CheckedChanged += searchCompanyDepartment_CheckedChanged;

            searchAltContact = new ToolStripItemProvider("search_alt_contact",
                                                        langconfig.EntryString(LanguageIdentifiers.shortcutgroup_search),
                                                        langconfig.EntryString(LanguageIdentifiers.search_alternative_contact), null,
                                                        timeconfig.Shortcuts.SearchAltContact);
            searchAltContact.CheckedChanged += searchAltContact_CheckedChanged;

            findAboveOrganization = new ToolStripItemProvider("find_above_organization",
                                                              langconfig.EntryString(LanguageIdentifiers.shortcutgroup_search),
                                                              langconfig.EntryString(LanguageIdentifiers.search_find_above_organization, "Find above organization"), null,
                                                              timeconfig.Shortcuts.FindAboveOrganization);
            findAboveOrganization.CheckedChanged += findAboveOrganization_CheckedChanged;

            findSameOrganization = new ToolStripItemProvider("find_same_organization",
                                                             langconfig.EntryString(LanguageIdentifiers.shortcutgroup_search),
                                                             langconfig.EntryString(LanguageIdentifiers.search_find_same_organization,"Find same organization"),null,
                                                             timeconfig.Shortcuts.FindSameOrganization);
            findSameOrganization.CheckedChanged += findSameOrganization_CheckedChanged;

            


            // Updates the main column's subtext to show the group currently selected in the group
            // tree.
            groupDisplay.GroupSelected += new GroupTreeEventHandler(groupDisplay_GroupSelected);

            userConfig = GetArgument<User.Settings.UserConfig>();

            // Applies the tooltip favourites once at start-up; Display_ApplyPressed applies them
            // again after each settings change.
            SetToolTipDetails();
            userConfig.Display.ApplyPressed += new EventHandler(Display_ApplyPressed);

            zydeskform = GetArgument<IZydeskForm>();
            userOrganizationProvider = GetArgument<UserOrganizationProvider>();
            UserDetailsDisplay details = GetArgument<UserDetailsDisplay>();
            details.OrganizationClicked += new UserDetailsDisplay.OrganizationEventHandler(cZUserColumn_OrganizationClicked);

            // The cast result is dereferenced right away, so the injected IZydeskForm must be a
            // ZydeskForm.
            mainform = zydeskform as Features.MainForm.ZydeskForm;

            // Subscribing to the group tree is deferred until the form is first shown;
            // mainform_Shown removes itself after running once.
            mainform.Shown += new EventHandler(mainform_Shown);

            ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            // When the configuration is applied, the shortcut tooltips are refreshed, because the
            // key bindings may have changed.
            configurator.Apply += new EventHandler(cZUserColumn_Apply);
        }

        /// <summary>
        /// Reads the current bindings from timeconfig so that each search item's tooltip shows the
        /// key that now triggers it.
        /// </summary>
        void cZUserColumn_Apply(object sender, EventArgs e)
        {
            searchDepartment.UpdateTooltipShortcut(timeconfig.Shortcuts.SearchDepartment);
            searchDepartmentOffice.UpdateTooltipShortcut(timeconfig.Shortcuts.SearchDepartmentOffice);
            searchCompanyDepartment.UpdateTooltipShortcut(timeconfig.Shortcuts.SearchCompanyDepartment);
            searchAltContact.UpdateTooltipShortcut(timeconfig.Shortcuts.SearchAltContact);
            findAboveOrganization.UpdateTooltipShortcut(timeconfig.Shortcuts.FindAboveOrganization);
            findSameOrganization.UpdateTooltipShortcut(timeconfig.Shortcuts.FindSameOrganization);
        }

        /// <summary>
        /// Joins the non-empty arguments, in order, with the configured keyword separator, or a
        /// space when that separator is null or empty. Example with separator ";": ("a", "", "c",
        /// "d") keeps "a", skips the empty s2, then gives "a;c" and finally "a;c;d". A leading
        /// empty part adds no separator, so ("", "b") gives "b". Each argument is read through
        /// Length, so callers must pass non-null strings.
        /// </summary>
        private string CombineStrings(string s1 = "", string s2 = "", string s3 = "", string s4 = "")
        {
            string keywordSep = GetArgument<User.Settings.UserConfig>().Display.Configurator.KeywordSeparator;
            keywordSep = string.IsNullOrEmpty(keywordSep) ? " " : keywordSep;
            string combine = s1;
            if (combine.Length > 0 && s2.Length > 0)
                combine += keywordSep + s2;
            else if (s2.Length > 0)
                combine = s2;


            if (combine.Length > 0 && s3.Length > 0)
                combine += keywordSep + s3;
            else if (s3.Length > 0)
                combine += s3;

            if (combine.Length > 0 && s4.Length > 0)
                combine += keywordSep + s4;
            else if (s4.Length > 0)
                combine += s4;

            return combine;
        }

        /// <summary>
        /// Unsubscribes itself so this runs only for the first Shown event. Removing a new delegate
        /// with the same target and method removes the earlier subscription.
        /// </summary>
        void mainform_Shown(object sender, EventArgs e)
        {
            mainform.Shown -= new EventHandler(mainform_Shown);
            groupDisplay.GroupTree.ProviderVisibleChanged += new EventHandler(GroupTree_ProviderVisibleChanged);
        }

        /// <summary>
        /// Looks up the organization root again whenever the tree's provider visibility changes, so
        /// organizationnode points at a node that is currently in the tree.
        /// </summary>
        void GroupTree_ProviderVisibleChanged(object sender, EventArgs e)
        {
            SetOrganizationNode();
        }

        /// <summary>
        /// Navigates the group tree to the organization that was clicked in the user details. It
        /// saves the selected user's id and turns off ClearSelectedOnSourceUpdate until the grid's
        /// next collection change, then expands the organization path, optionally starts a search,
        /// and selects the user again. igant.LastSelected must be non-null, because its Id is read
        /// straight away.
        /// </summary>
        void cZUserColumn_OrganizationClicked(object sender, string e)
        {
            lastuserselected = igant.LastSelected.Id;
            igant.Grid.ClearSelectedOnSourceUpdate = false;
            // organizationnode starts as an empty, detached TreeNode with 0 children. A count of 0
            // or 1 therefore sends the code to look up the real organization root in the group
            // tree first.
            if (organizationnode.Nodes.Count <= 1)
                SetOrganizationNode();

            List<string> FullPath;

            // The provider fills FullPath from the clicked organization string, using the root
            // node's text. ExpandFullPath treats the first entry as the root itself.
            userOrganizationProvider.FindFullExpandOrganizationPath(e, out FullPath, organizationnode.Text);


            if (FullPath.Count != 0)
                ExpandFullPath(organizationnode, FullPath);

            // A one-shot handler: Grid_CollectionChanged removes itself and turns selection
            // clearing back on after the next grid update.
            igant.Grid.CollectionChanged += new EventHandler(Grid_CollectionChanged);
            // When the search does not show all users for an empty query, it starts a search with
            // "+" so the grid reloads for the newly selected tree node.
            if (!search.SearchHandler.Config.ShowAllWhenEmpty)
                search.SearchHandler.BeginSearch("+",false);
            reselectUser(lastuserselected);
        }

        private void Grid_CollectionChanged(object sender, EventArgs e)
        {
            igant.Grid.CollectionChanged -= new EventHandler(Grid_CollectionChanged);
            igant.Grid.ClearSelectedOnSourceUpdate = true;
        }

        /// <summary>
        /// Walks CurrentView while counting positions and calls SetSelected with the position of
        /// each user whose Id matches. If nothing matches, the selection is left as it is.
        /// </summary>
        private void reselectUser(int id)
        {
            int i = 0;
            foreach(Mod.User.User user in igant.CurrentView){
                if(user.Id == id)
                {
                    igant.Grid.SetSelected(new int[] { i });
                }
                i++;
            }
        }

        /// <summary>
        /// Scans only the top-level nodes and matches the organization root by its Name
        /// "Organization" or by the localized caption. If the group display is dock-stripped, it is
        /// shown and focused for a moment and then hidden again. If no node matches,
        /// organizationnode keeps its previous value; if several match, the last one wins.
        /// </summary>
        private void SetOrganizationNode()
        {
            foreach (TreeNode node in groupDisplay.GroupTree.Nodes)
            {
                if (node.Name == "Organization" || node.Text == langconfig.EntryString(LanguageIdentifiers.groupdisplay_organization))
                {
                    if (groupDisplay.DockStripped)
                    {
                        groupDisplay.Show();
                        groupDisplay.Focus();
                        organizationnode = node;
                        groupDisplay.Hide();
                    }
                    else
                    {
                        organizationnode = node;
                    }
                }
            }
        }

        /// <summary>
        /// Repaints the managed-by column when its provider reports new data.
        /// </summary>
        void managedbyprovider_DataUpdate(object sender, EventArgs e)
        {
            managedby.Invalidate();
        }

        /// <summary>
        /// Re-applies the two settings that the user display configuration controls: the tooltip
        /// favourites and the custom column caption.
        /// </summary>
        private void Display_ApplyPressed(object sender, EventArgs e)
        {
            SetToolTipDetails();
            SetCustomColumnText();
        }

        /// <summary>
        /// When tooltips are enabled, the painter gets a fresh list copied from ActiveFavorites, so
        /// later changes to the favourites do not change that list. When tooltips are disabled, the
        /// painter's existing list is emptied in place instead of being replaced.
        /// </summary>
        private void SetToolTipDetails()
        {
            if (userConfig.Display.Configurator.ShowInToolTip)
            {
                List<SettingsObject> tooltipDetails = new List<SettingsObject>();
                foreach (SettingsObject so in userConfig.Display.Configurator.ActiveFavorites)
                {
                    tooltipDetails.Add(so);
                }
                painter.TooltipDetails = tooltipDetails;
            }
            else
            {
                if (painter.TooltipDetails != null)
                {
                    if(painter.TooltipDetails != null)
                    {
                        painter.TooltipDetails.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty configured caption takes priority; otherwise the localized "Custom" entry is
        /// used.
        /// </summary>
        private void SetCustomColumnText()
        {
            if (!String.IsNullOrEmpty(gantConfig.GantColumnConfig.CustomColumnText))
            {
                custom01.Text = gantConfig.GantColumnConfig.CustomColumnText;
            }
            else
            {
                custom01.Text = langconfig.EntryString(LanguageIdentifiers.user_gantt_column_custom, "Custom");
            }
        }

        /// <summary>
        /// Removes the first path entry, which names the current node, expands that node, and then
        /// recurses into the child whose Name equals the next entry. The caller's list is consumed.
        /// For example, ["Org","Sales","North"] expands Org, then Sales, then North, and selects
        /// North. If no child name matches, the walk stops with the nodes so far expanded, selects
        /// nothing, and leaves resetorganizationnode unchanged.
        /// </summary>
        private void ExpandFullPath(TreeNode node, List<string> path)
        {
            path.RemoveAt(0);
            node.Expand();
            if (path.Count == 0)
            {
                groupDisplay.GroupTree.SelectedNode = node;
                groupDisplay.GroupTree.Select();
                // Reaching the end of the path clears the flag that the find handlers set before
                // expanding. The flag therefore stays true only when a walk stopped part-way.
                resetorganizationnode = false;
            }
            else
            {
                foreach (TreeNode foldernode in node.Nodes)
                    if (foldernode.Name == path[0])
                    {
                        ExpandFullPath(foldernode, path);
                        break;
                    }
            }
        }

        /// <summary>
        /// BeginInvoke moves the work onto the tree's UI thread when the event arrives from another
        /// thread. With exactly one user selected, it expands the path to the organization above
        /// that user's OrganizationDn. Otherwise it moves the tree selection from the current node
        /// to its parent, unless the current node is the organization root.
        /// </summary>
        void findAboveOrganization_CheckedChanged(object sender, EventArgs e)
        {
            if (groupDisplay.GroupTree.InvokeRequired)
            {
                groupDisplay.GroupTree.BeginInvoke((MethodInvoker)(() => findAboveOrganization_CheckedChanged(sender, e)));
            }
            else
            {
                if (findAboveOrganization.Checked)
                {
                    if (this.TData.SelectedCount == 1)
                    {
                        string dn = this.TData.SelectedAt(0).OrganizationDn;
                        
                        List<string> FullPath;

                        // Looks up the root again if it has not been populated yet, or if an
                        // earlier walk stopped part-way and left resetorganizationnode true.
                        if (organizationnode.Nodes.Count <= 1 || resetorganizationnode)
                            SetOrganizationNode();

                        userOrganizationProvider.FindAboveExpandOrganizationPath(dn, out FullPath, organizationnode.Text);


                        if (FullPath.Count != 0)
                        {
                            // The flag is set before the walk, and ExpandFullPath clears it only
                            // when the whole path is found. An incomplete walk therefore forces
                            // the next navigation to look up the root again.
                            resetorganizationnode = true;
                            ExpandFullPath(organizationnode, FullPath);
                            if (!search.SearchHandler.Config.ShowAllWhenEmpty)
                                search.SearchHandler.BeginSearch("+", false);
                        }
                        else
                        {
                            Log.LogWarningLowLevel("OrganizationDebug", "No organization path found for " + dn);
                        }
                        
                    }
                    else
                    {
                        // This branch handles zero or several selected users: it moves one level
                        // up in the tree instead of following a user's organization.
                        if (groupDisplay.GroupTree.SelectedNode != null)
                        {
                            if (groupDisplay.GroupTree.SelectedNode.Text != "Organization" && groupDisplay.GroupTree.SelectedNode.Text != langconfig.EntryString(LanguageIdentifiers.groupdisplay_organization))
                            {
                                groupDisplay.GroupTree.SelectedNode = groupDisplay.GroupTree.SelectedNode.Parent;
                                groupDisplay.GroupTree.Select();
                                if (!search.SearchHandler.Config.ShowAllWhenEmpty)
                                    search.SearchHandler.BeginSearch("+", false);
                            }
                        }
                    }
                }
                // Resetting Checked makes the item a one-shot command. A run of this handler with
                // Checked false reaches only this line.
                findAboveOrganization.Checked = false;
            }
        }

        /// <summary>
        /// Works like findAboveOrganization_CheckedChanged, but expands the full path to the
        /// selected user's own organization. When no path is found it does nothing, and it has no
        /// branch for zero or several selected users.
        /// </summary>
        void findSameOrganization_CheckedChanged(object sender, EventArgs e)
        {
            if (groupDisplay.GroupTree.InvokeRequired)
            {
                groupDisplay.GroupTree.BeginInvoke((MethodInvoker)(() => findSameOrganization_CheckedChanged(sender, e)));
            }
            else
            {
                if (findSameOrganization.Checked)
                {
                    if (this.TData.SelectedCount == 1)
                    {
                        string org = this.TData.SelectedAt(0).OrganizationDn;

                        List<string> FullPath;

                        if (organizationnode.Nodes.Count <= 1 || resetorganizationnode)
                            SetOrganizationNode();

                        userOrganizationProvider.FindFullExpandOrganizationPath(org, out FullPath, organizationnode.Text);

                        if (FullPath.Count != 0)
                        {
                            resetorganizationnode = true;
                            ExpandFullPath(organizationnode, FullPath);
                            if (!search.SearchHandler.Config.ShowAllWhenEmpty)
                                search.SearchHandler.BeginSearch("+", false);
                        }
                    }
                }
                findSameOrganization.Checked = false;
            }
        }

        /// <summary>
        /// With exactly one user selected, it builds a search from that user's department and runs
        /// it over all users. The search starts only if BuildAOESearchString reports success.
        /// </summary>
        void searchDepartment_CheckedChanged(object sender, EventArgs e)
        {
            if (searchDepartment.Checked)
            {
                if (this.TData.SelectedCount == 1)
                {
                    string searchString;
                    if (search.BuildAOESearchString(out searchString, this.TData.SelectedAt(0), Features.Search.SearchIdentifiers.Usr_Department))
                    {
                        search.BeginAllSearch(searchString);
                    }
                }
                searchDepartment.Checked = false;
            }
        }

        /// <summary>
        /// Same pattern as searchDepartment_CheckedChanged, but the search string combines
        /// department and office.
        /// </summary>
        void searchDepartmentOffice_CheckedChanged(object sender, EventArgs e)
        {
            if (searchDepartmentOffice.Checked)
            {
                if (this.TData.SelectedCount == 1)
                {
                    string searchString;
                    if (search.BuildAOESearchString(out searchString, this.TData.SelectedAt(0), Features.Search.SearchIdentifiers.Usr_Department, Features.Search.SearchIdentifiers.Usr_Office))
                    {
                        search.BeginAllSearch(searchString);
                    }
                }
                searchDepartmentOffice.Checked = false;
            }
        }

        /// <summary>
        /// Same pattern as searchDepartment_CheckedChanged, but the search string combines company
        /// and department.
        /// </summary>
        void searchCompanyDepartment_CheckedChanged(object sender, EventArgs e)
        {
            if (searchCompanyDepartment.Checked)
            {
                if (this.TData.SelectedCount == 1)
                {
                    string searchString;
                    if (search.BuildAOESearchString(out searchString, this.TData.SelectedAt(0), Features.Search.SearchIdentifiers.Usr_Company, Features.Search.SearchIdentifiers.Usr_Department))
                    {
                        search.BeginAllSearch(searchString);
                    }
                }
                searchCompanyDepartment.Checked = false;
            }
        }

        /// <summary>
        /// When the selected user has no alternative contact, or its ADn is empty, a system message
        /// names the user. Otherwise it runs a strict search on that contact's Dn across all users.
        /// </summary>
        void searchAltContact_CheckedChanged(object sender, EventArgs e)
        {
            if (searchAltContact.Checked)
            {
                if (this.TData.SelectedCount == 1)
                {
                    Mod.User.User tUser = this.TData.SelectedAt(0);

                    if (tUser.UserAlt == UserAlt.Empty || string.IsNullOrEmpty(tUser.UserAlt.ADn))
                    {
                        mainform.AddSystemMessage(langconfig.EntryString(LanguageIdentifiers.user_alt_no_contact, "No alternative contact found for") + " " + tUser.DisplayName);
                    }
                    else
                    {
                        string searchString = search.SearchHandler.CalcEncodedSearchString(SearchIdentifiers.Usr_Dn, SearchFlags.Strict, tUser.UserAlt.ADn);
                        search.BeginAllSearch(searchString);
                    }
                }
                searchAltContact.Checked = false;
            }
        }

        /// <summary>
        /// The "show all" node clears the subtext. Any other node shows the selected node's text
        /// after a restore at power-up, and the tree's CurrentNodeText otherwise.
        /// GroupTree.SelectedNode must be non-null when this event fires.
        /// </summary>
        void groupDisplay_GroupSelected(object sender, GroupTreeEventArgs e)
        {
            if (groupDisplay.GroupTree.SelectedNode.Text.Equals(langconfig.EntryString(LanguageIdentifiers.groupdisplay_showall)))
            {
                this.TData.Subtext = null;
            }
            else
            {
                if(groupDisplay.GroupTree.RestoredAfterPowerup)
                {
                    this.TData.Subtext = groupDisplay.GroupTree.SelectedNode.Text;
                }
                else
                {
                    this.TData.Subtext = groupDisplay.GroupTree.CurrentNodeText;
                }
            }
        }

        /// <summary>
        /// Type-ahead: letters and digits pressed without Alt, Shift or Control build up a prefix,
        /// and the grid scrolls to the first user whose DisplayName starts with that prefix. A
        /// pause of more than one second starts a new prefix. For example, "j" then "o" quickly
        /// gives "jo"; a two-second pause and then "a" gives "a".
        /// </summary>
        void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.IsPrintable(e.KeyValue))
            {

            }
            else if (!Keyboard.AltDown && !Keyboard.ShiftDown && !Keyboard.ControlDown)
            {

                // The key code is cast straight to a char and lower-cased. Only a single-character
                // result goes on to the letter-or-digit check.
                string k = ((char) e.KeyValue).ToString().ToLower();

                if (k.Length != 1)
                    return;

                char c = k[0];

                if (char.IsLetterOrDigit(c))
                {
                    //Start new search if more then one second has passed
                    if (DateTime.Now - lastPressed > new TimeSpan(0, 0, 1))
                    {
                        // lastPressed is updated only when a letter or digit is handled, so other
                        // keys do not extend the one-second window.
                        sequence = "";
                    }
                    sequence += c.ToString();
                    // Matching ignores case and skips users with an empty DisplayName. If no user
                    // matches, the grid does not move, but the prefix is still kept for the next
                    // key.
                    Mod.User.User res = this.igant.Source.Find(u => !string.IsNullOrEmpty(u.DisplayName) && u.DisplayName.StartsWith(sequence, StringComparison.InvariantCultureIgnoreCase));
                    if (res != null)
                    {
                        igant.Grid.ScrollTo(res);
                    }
                    lastPressed = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Accepts the Keys code ranges for A–Z (65–90) and the top-row digits 0–9 (48–57), plus
        /// three further listed codes. Grid_KeyDown ignores all other keys.
        /// </summary>
        private bool IsPrintable (int keyVal)
        {
            if((keyVal >= 65) && (keyVal <= 90))
            {
                return true;
            }
            else if (keyVal >= 48 && keyVal <= 57)
            {
                return true;
            }
            else if (keyVal == 192 || keyVal == 222 || keyVal == 221)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The category name used for every log entry written by this class.
        /// </summary>
        static string logId = "cZUserColumn";

        /// <summary>
        /// Adds this component's items to the grid context menu only when exactly one user is
        /// selected. Each item is built in its own try block, so an exception in one is logged and
        /// the others are still added. A separator goes in front only when the menu already has
        /// items.
        /// </summary>
        void data_ColumnContextMenuOpening(object sender, GridContextMenuStripOpeningEventArgs<Mod.User.User> e)
        {
            if (e != null && this.TData != null && this.TData.SelectedCount == 1)
            {
                List<ToolStripMenuItem> tmList = new List<ToolStripMenuItem>();
                try
                {
                    // The details item is offered only while the details window is hidden and the
                    // SQL connection is open.
                    if (!userDetails.Visible)
                    {
                        if (sqlHandler.IsOpen)
                        {
                            ToolStripMenuItem userDetailsItem = new ToolStripMenuItem();
                            userDetailsItem.Text = langconfig.EntryString(LanguageIdentifiers.user_details); ;
                            userDetailsItem.Click += this.userDetailsItem_Click;
                            tmList.Add(userDetailsItem);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "data_ColumnContextMenuOpening UserDetails error:", ex);
                }

                try
                {
                    Mod.User.User user = this.TData.LastSelected;

                    // The edit item is added disabled and is enabled only from the permission
                    // callback. The callback may run on another thread, so it marshals to the form
                    // with BeginInvoke when needed.
                    if(user != null && securityProvider.IsConnected())
                    {
                        // protect opening of ExtendedUser editor
                        ToolStripMenuItem extenduser = new ToolStripMenuItem();
                        extenduser.Enabled = false;
                        extenduser.Text = langconfig.EntryString(LanguageIdentifiers.user_alt_edit) + " " + this.TData.LastSelected.DisplayName;
                        extenduser.Click += new EventHandler(extenduser_Click);
                        tmList.Add(extenduser);

                        // Asks whether the current user may use the PTM_Provision aspect on the
                        // selected user's Dn; the answer arrives through the delegate.
                        securityProvider.IsAllowed(user.Dn, Lib.Net.GateKeeper.services.Security.Aspect.PTM_Provision, delegate(bool ok) {
                            if (ok)
                            {
                                ZydeskForm ownerForm = zydeskform as ZydeskForm;
                                if (ownerForm.InvokeRequired)
                                    ownerForm.BeginInvoke(new Action(() => { Log.LogOkLowLevel(logId, "data_ColumnContextMenuOpening. Editing " + user.DisplayName + " enabled"); extenduser.Enabled = true; }));
                                else
                                {
                                    Log.LogOkLowLevel(logId, "data_ColumnContextMenuOpening. Editing " + user.DisplayName + " enabled");
                                    extenduser.Enabled = true;
                                }
                            }
                            else
                            {
                                Log.LogOkLowLevel(logId, String.Format("data_ColumnContextMenuOpening. Editing {0} NOT enabled (securityProvider.IsAllowed = {1})", user.DisplayName, ok));
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "data_ColumnContextMenuOpening Extended User error:", ex);
                }

                try
                {
                    if (this.TData.LastSelected != null && this.TData.SelectedAt(0) != null)
                    {
                        // The delete item needs the extended-user module, and the group tree menu
                        // handler must agree that this Dn is a custom user that can be deleted.
                        if (moduleProvider.HasModule(FeatureModule.Time_Extend_User) && usermenuhandler.CanDeleteCustomUser(this.TData.SelectedAt(0).Dn))
                        {
                            ToolStripMenuItem deletecustomduser = new ToolStripMenuItem();
                            deletecustomduser.Text = langconfig.EntryString(LanguageIdentifiers.user_alt_delete, "Delete") + " " + this.TData.LastSelected.DisplayName;
                            deletecustomduser.Click += new EventHandler(deletecustomduser_Click);
                            tmList.Add(deletecustomduser);

                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "data_ColumnContextMenuOpening Custom User error:", ex);
                }

                try
                {
                    if (sqlHandler.IsOpen && (this.TData.LastSelected != null))
                    {
                        Mod.User.User u = this.TData.LastSelected;
                        // Group membership is offered for every user type except the one type name
                        // compared here.
                        if (u != null && (u.TypeName != UsrTypeName.MSTeamsApp))
                        {
                            ToolStripMenuItem usergroups = new ToolStripMenuItem();
                            usergroups.Enabled = true;
                            usergroups.Text = langconfig.EntryString(LanguageIdentifiers.user_groupsselect_show_group_membership_for) + " " + this.TData.LastSelected.DisplayName;
                            usergroups.Click += new EventHandler(usergroups_Click);
                            tmList.Add(usergroups);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "data_ColumnContextMenuOpening User Group error:", ex);
                }

                if (tmList.Count > 0)
                {
                    if (e.Items.Count > 0)
                    {
                        e.Items.Add(new ToolStripSeparator());
                    }

                    foreach (ToolStripMenuItem tm in tmList)
                    {
                        e.Items.Add(tm);
                    }
                }
            }
        }

        #region ContextMenu Events
        /// <summary>
        /// Centres the details window on its parent before showing it.
        /// </summary>
        void userDetailsItem_Click(object sender, EventArgs e)
        {
            userDetails.InvokeCenterToParent();
            userDetails.Show();
        }
        /// <summary>
        /// Checks the selection count again at click time, because the selection may have changed
        /// since the menu was built.
        /// </summary>
        void usergroups_Click(object sender, EventArgs e)
        {
            if (this.TData.SelectedCount == 1)
            {
                groupselector.SelectGroup(this.TData.SelectedAt(0));
            }
        }

        /// <summary>
        /// Requests the user's edit data through a callback, then waits by polling: up to 10 sleeps
        /// of 200 ms, about 2000 ms in total, on the calling thread. If the data arrives after the
        /// third sleep, i is 3 and the log says 600 ms. If it never arrives, the warning is logged
        /// and no editor opens. Data that arrives during the tenth sleep still opens the editor.
        /// </summary>
        void extenduser_Click(object sender, EventArgs e)
        {
            if (this.TData.SelectedCount == 1)
            {
                Mod.User.User tUser = this.TData.SelectedAt(0);
                EditUserData userData = null;

                if (tUser != null)
                {
                    userprovider.GetUserFromDnGateKeeper(tUser.Dn, delegate(EditUserData userdata)
                    {
                        userData = userdata;
                    });

                    //wait until it's loaded
                    int i = 0;

                    while (userData == null && i < 10)
                    {
                        ++i;
                        System.Threading.Thread.Sleep(200);
                    }

                    if (i == 10 && userData == null)
                    {
                        Log.LogWarningLowLevel(logId, "extenduser_Click. Getting user data timed out!");
                    }
                    else
                    {
                        Log.LogOkLowLevel(logId, String.Format( "extenduser_Click. Waited {0} ms for user data",200*i));
                    }

                    if (userData != null)
                    {
                        ShowEditor(userData, tUser);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the editor as a modal, top-most dialog and disposes it once it closes. For a
        /// SuitCustom user, the custom section of the group tree is rebuilt and redrawn so any
        /// edits appear. The main form is then activated again.
        /// </summary>
        private void ShowEditor(EditUserData userData, Mod.User.User user)
        {
            string editorCaption = langconfig.EntryString(LanguageIdentifiers.user_alt_edit) + " " + user.DisplayName;
            
            UserEditor userEditor = new UserEditor(editorinitializer.CreateEditor().LoadUser(new DirUser(user.Dn, user.SourceType), userData),    editorCaption, langconfig);

            Log.LogOkLowLevel(logId, "ShowEditor");
            userEditor.TopMost = true;
            userEditor.ShowDialog();
            userEditor.Dispose();
            
            if (user.SourceType == SourceType.SuitCustom)
            {
                groupDisplay.GroupTreeCustomSectionProvider.RebuildCustomTree(false);
                groupDisplay.UpdateTree();
            }

            Log.LogOkLowLevel(logId, "ShowEditor. Activate Zydesk");
            zydeskform.Activate();
        }


        /// <summary>
        /// Deletes the selected custom user through the custom section provider. For SuitCustom
        /// users it then rebuilds and refreshes the tree, as ShowEditor does.
        /// </summary>
        private void deletecustomduser_Click(object sender, EventArgs e)
        {
            if (this.TData.SelectedCount == 1)
            {
                Mod.User.User tUser = this.TData.SelectedAt(0);
                if (tUser != null)
                {
                    groupDisplay.GroupTreeCustomSectionProvider.DeleteCustomUser(tUser.Dn, tUser.DisplayName);
                }

                if (tUser.SourceType == SourceType.SuitCustom)
                {
                    groupDisplay.GroupTreeCustomSectionProvider.RebuildCustomTree(false);
                    groupDisplay.UpdateTree();
                }
            }
        }

        /// <summary>
        /// Checks the details item only when it is not already checked.
        /// </summary>
        void viewdetails_Click(object sender, EventArgs e)
        {
            if (!userdetailsprovider.ToolStripItemProvider.Checked)
            {
                userdetailsprovider.ToolStripItemProvider.Checked = true;
            }
        }
        #endregion

        #region Member veriables
        UserDetailsItemProvider userdetailsprovider;
        IGant<Mod.User.User> igant;
        LanguageConfig langconfig;
        UserGroupSelector groupselector;
        ZGroupDisplay groupDisplay;
        LicenseModuleMapProvider moduleProvider;
        UserDetails userDetails;


        SearchAccessor search;
        UserProvider userprovider;
        EditorInitializer editorinitializer;
        ZUserColumnPainter painter;
        User.Settings.UserConfig userConfig;

        MsSqlHandler sqlHandler;
        GroupTreeUserMenuItem usermenuhandler;

        UserOrganizationProvider userOrganizationProvider;
        /// <summary>
        /// Starts as an empty, detached node so that the first navigation sees a child count of 0
        /// and looks up the real organization root.
        /// </summary>
        TreeNode organizationnode = new TreeNode();

        IZydeskForm zydeskform;
        ZydeskForm mainform;

        UserManagedByProvider managedbyprovider;
        /// <summary>
        /// Stays null unless the managed-by module is licensed.
        /// </summary>
        GridColumn<Mod.User.User, UserBase> managedby;

        MobilePresenceProvider mobileprovider;

        ToolStripItemProvider searchDepartment;
        ToolStripItemProvider searchDepartmentOffice;
        ToolStripItemProvider searchCompanyDepartment;
        ToolStripItemProvider searchAltContact;
        ToolStripItemProvider findAboveOrganization;
        ToolStripItemProvider findSameOrganization;

        TimeConfig timeconfig;

        /// <summary>
        /// The id of the user to select again after clicking an organization in the details, saved
        /// before the grid reloads.
        /// </summary>
        int lastuserselected = 0;
        /// <summary>
        /// True while the last organization walk stopped before the end of its path; the find
        /// handlers then look up the root again.
        /// </summary>
        bool resetorganizationnode = false;

        GridColumn<Mod.User.User> custom01;

        GantConfig gantConfig;
        ISecurityProvider securityProvider;
        #endregion
        #region ManagedPainter

        /// <summary>
        /// Starts at midnight today, so the first key press normally falls outside the one-second
        /// window and starts a fresh prefix.
        /// </summary>
        private DateTime lastPressed = DateTime.Today;
        private string sequence = "";

        /// <summary>
        /// Paints the display name of a UserBase cell value. Empty values are left blank, and in
        /// expanded rows the name is drawn only in the first sub-row (ExpandedIndex 0).
        /// </summary>
        class ManagedByPainter : GridColumnStringPainter,IGridColumnPainter<UserBase>
        {
            #region IGridColumnPainter<UserBase> Members

            public void Paint(UserBase u, IGridPaintEventArgs e)
            {
                if (!u.IsEmpty)
                {
                    if (!e.IsExpanded || (e.ExpandedIndex == 0))
                    {
                        base.Paint(u.DisplayName, e);
                    }
                }
            }

            #endregion
        }
        #endregion
    }
}
