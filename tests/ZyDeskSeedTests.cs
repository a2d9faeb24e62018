using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.LoginForm;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Xunit;
using Controller = Brivevan.Cs.App.Zydesk.Controller.Controller;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;

namespace Zydesk.Tests
{
    /// <summary>
    /// The shipped ZYDB seed as ZyDesk.exe reads it: the licence modules of the seeded operator and
    /// agent profiles and the English texts of the screens.
    /// </summary>
    public class ZyDeskSeedTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture fixture;

        public ZyDeskSeedTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The profile's licence module map and features, as the program has them after the login
        /// selected the user's profile and the licence check granted the map's features.
        /// </summary>
        private static LicenseModuleMapProvider ModulesOf(MsSqlHandler sql, string dn)
        {
            Profile profile = new Brivevan.Cs.Mod.ZydeskUser.ProfileProvider(sql, new Brivevan.Cs.Mod.ZydeskUser.LicenseModuleMapProvider(sql)).GetAccessableProfiles(dn).Single();
            var login = (LoginData)FormatterServices.GetUninitializedObject(typeof(LoginData));
            typeof(LoginData).GetField("profile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(login, profile);
            Program.unifiedLoginData = login;
            try
            {
                var modules = new LicenseModuleMapProvider(sql);
                modules.AddFeatures();
                return modules;
            }
            finally
            {
                Program.unifiedLoginData = null;
            }
        }

        [Fact]
        public void TheOperatorProfileHoldsTheModulesTheOperatorAndTimeComponentsCheck()
        {
            LicenseModuleMapProvider modules = ModulesOf(fixture.Handler(), "CN=Operator,OU=Users,O=ZyDesk");

            // The modules that Main's registered operator and time components ask for, in their
            // AbortInit or Init (cOperatorLineStatePainter, cLogForm, CHuntGroupDisplay, ...).
            var checkedModules = new[] {
                FeatureModule.Operator_Target, FeatureModule.Operator_Gantt_Phone_Status_Column, FeatureModule.Operator_Huntgroups,
                FeatureModule.Operator_Log_Window, FeatureModule.Operator_Shortcuts, FeatureModule.Time_Absence,
                FeatureModule.Time_Absence_Quick, FeatureModule.Time_ContactCenterColumn, FeatureModule.Time_Custom_User,
                FeatureModule.Time_Dockstrip, FeatureModule.Time_Extend_User, FeatureModule.Time_Gantt_Queues,
                FeatureModule.Time_Main_Window, FeatureModule.Time_ManagedByColumn, FeatureModule.Time_Mobile_Presence,
                FeatureModule.Time_OCS, FeatureModule.Time_OutOfOffice, FeatureModule.Time_ProfilePicture,
                FeatureModule.Time_Replication_Window, FeatureModule.Time_SMS, FeatureModule.Time_Sametime };
            Assert.Empty(checkedModules.Where(m => !modules.HasModule(m)));
            // The softphone is the agent's: the operator's start leaves the plug-in out.
            Assert.False(modules.HasModule(FeatureModule.Operator_Softphone));
            Assert.Equal(new[] { "Operator", "Time" }, modules.Features.Select(f => f.Feature.ToString()).OrderBy(f => f));
        }

        [Fact]
        public void TheAgentProfileLetsTheSwitchPluginAndTheOperatorSoftphoneLoadWithItsComponents()
        {
            LicenseModuleMapProvider modules = ModulesOf(fixture.Handler(), "CN=Agent,OU=Users,O=ZyDesk");
            var controller = new Controller();
            Assembly program = typeof(Program).Assembly;
            RootComponent licenseManager = (RootComponent)Activator.CreateInstance(program.GetType("Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseManager"), true);
            RootComponent softphone = (RootComponent)Activator.CreateInstance(program.GetType("Brivevan.Cs.App.Zydesk.Features.Plugins.Components.cOperatorSoftphoneIntegration"), true);
            LicenseManager licences = null;
            var admitted = new Dictionary<string, bool>();
            // After the licence manager's own check, what it decided for each component.
            controller.GetLoader<LicenseManager>().Initialized += (s, e) =>
            {
                licences = e.Data;
                controller.BeforeComponentLoad += (c, a) => admitted[a.Component.GetType().Name] = !a.Cancel;
            };
            foreach (RootComponent part in new[] { new Given<Controller>(controller), new Given<LicenseModuleMapProvider>(modules), licenseManager, softphone })
                controller.AddComponent(part);
            ControllerTests.Load(controller);

            // cSwitch loads SwitchPlugin.dll when the licences hold Switch.
            Assert.True(licences.HasFeature(FeatureLicense.Switch));
            // The softphone plug-in joins, and the licence manager lets its WinForms components load.
            Assert.True((bool)softphone.GetType().GetProperty("PluginLoaded").GetValue(softphone));
            foreach (string component in new[] { "cSoftphoneController", "cSoftphoneCenter", "cSoftphoneCenterForm", "cSoftphoneCenterView" })
                Assert.True(admitted.TryGetValue(component, out bool ok) && ok, component);
        }

        [Fact]
        public void AScreenLabelReadsItsSeededEnglishText()
        {
            SQLiteConnectionStrings.Init();
            var misc = new MiscData("test-" + Guid.NewGuid().ToString("N") + ".sqlite");
            var language = new LanguageConfig(new LanguageProvider(fixture.Handler(), misc));

            // The main menu's first item; a missing text reads "NULL".
            Assert.Equal("File", language.EntryString(LanguageIdentifiers.menu_file));
            // Identifiers that differ only in case (ok, Ok) each read their own text.
            Assert.Equal("Ok", language.EntryString(LanguageIdentifiers.ok));
        }
    }
}
