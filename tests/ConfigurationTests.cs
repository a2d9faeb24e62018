/*
 * Tests the configuration dialog's ConfiguratorController and its form terminals with in-memory
 * entry and owner handlers. Entries keys values by owner, auth level and setting id, and Owners
 * maps each endpoint to an Endpoint record, with "7" as the default owner. Each test builds a
 * controller for user "u1", registers terminals for an endpoint, and checks what they show, what
 * apply saves, and how cancel and the restart flag behave. xUnit creates a new class instance per
 * test, so both stores start empty in every test. Tests that click buttons or select tree nodes
 * host the controller in a shown Form through InForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Xunit;

namespace Zydesk.Tests
{
    public class ConfigurationTests
    {
        public enum Ep { Mail, Phone }
        public enum Id { Signature, Volume }

        /// <summary>The central config entries, as the program's entry handler keeps them.</summary>
        private class Entries : IConfigEntryHandler<string, Id>
        {
            public readonly Dictionary<string, string> Store = new Dictionary<string, string>();

            /// <summary>
            /// Example: owner "u1", level 1, Signature gives "u1/1/Signature". The tests store
            /// User-level entries under level 1 and Administrator-level entries under 100.
            /// </summary>
            public static string Key(string owner, int level, Id id) => owner + "/" + level + "/" + id;

            /// <summary>
            /// A missing key returns false with a null value, which is how a setting that was never
            /// stored looks to the controller.
            /// </summary>
            public bool Load(string ownerId, int authlevel, Id configId, out string value) =>
                Store.TryGetValue(Key(ownerId, authlevel, configId), out value);

            /// <summary>
            /// authLevelChanged is ignored, and a save always overwrites the key.
            /// </summary>
            public void Save(string ownerId, int authlevel, Id configId, string value, bool authLevelChanged) =>
                Store[Key(ownerId, authlevel, configId)] = value;

            /// <summary>
            /// Nothing is cached, so there is nothing to invalidate.
            /// </summary>
            public void InvalidateConfig(string ownerId, int authlevel) { }
        }

        private class Owners : IEndpointHandler<Ep>
        {
            public readonly Dictionary<Ep, Endpoint<Ep>> Map = new Dictionary<Ep, Endpoint<Ep>>();
            public bool GetOwner(Ep endpoint, out Endpoint<Ep> result) => Map.TryGetValue(endpoint, out result);
            public void SetOwner(Endpoint<Ep> endpoint) => Map[endpoint.EndpointId] = endpoint;
            public void RemoveOwner(Endpoint<Ep> endpoint) => Map.Remove(endpoint.EndpointId);
            /// <summary>
            /// The default endpoint's owner 7 matches DefaultOwner.
            /// </summary>
            public Endpoint<Ep> CreateDefaultEndpoint(Ep endpointid, AuthLevel authlevel) => new Endpoint<Ep>(endpointid, 7, authlevel);
            public string DefaultOwner => "7";
        }

        internal class Lang : ConfiguratorControl.ILang
        {
            public string ResetAll => "Reset all";
            public string UseDefault => "Use default";
            public string Ok => "OK";
            public string Cancel => "Cancel";
            public string Apply => "Apply";
            public string Import => "Import";
            public string Export => "Export";
        }

        private readonly Entries entries = new Entries();
        private readonly Owners owners = new Owners();

        /// <summary>
        /// The user level defaults to User, which reads and writes entries at level 1 under owner
        /// "u1".
        /// </summary>
        private ConfiguratorController<Ep, Id> NewController(AuthLevel level = AuthLevel.User) =>
            new ConfiguratorController<Ep, Id>(new Configurator<Ep>("u1", level, owners), entries, new Lang());

        /// <summary>
        /// Lists all descendants depth-first, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Single throws unless exactly one button has that text.
        /// </summary>
        private static void Click(Control root, string text) => All(root).OfType<Button>().Single(b => b.Text == text).PerformClick();

        /// <summary>
        /// The form is shown before body runs and closed afterwards.
        /// </summary>
        private static void InForm(Control c, Action body)
        {
            using (var form = new Form())
            {
                form.Controls.Add(c);
                form.Show();
                body();
                form.Close();
            }
        }

        [Fact]
        public void ASettingNeverStoredReadsAsItsTerminalsDefault()
        {
            var controller = NewController();
            var volume = new FormTerminals<Ep>.NumericUpDown<Id>(Ep.Phone, Id.Volume, controller.StringConfigEntryHandler);
            var shortcut = new FormTerminals<Ep>.ShortcutBox<Id>(Ep.Phone, Id.Signature, controller.StringConfigEntryHandler, controller);
            controller.RegisterTerminal(Ep.Phone, volume);
            controller.RegisterTerminal(Ep.Phone, shortcut);

            // With nothing stored, the numeric terminal reads 1 and the shortcut reads empty.
            Assert.Equal(1m, volume.Value);
            Assert.Equal("", shortcut.Value.ToString());
        }

        [Fact]
        public void SettingIsReadShownInItsTerminalAndAppliedChangeIsSaved()
        {
            entries.Store[Entries.Key("u1", 1, Id.Signature)] = "Regards";
            var controller = NewController();
            // The node is registered under the base node, so selecting it gives the path
            // "Interface\Mail".
            TreeNode node = controller.RegisterEndpointNode(controller.RegisterBaseNode("Interface"), "Mail", Ep.Mail);
            var box = new FormTerminals<Ep>.TextBox.String<Id>(Ep.Mail, Id.Signature, controller.StringConfigEntryHandler) { Desc = "Signature" };
            controller.RegisterTerminal(Ep.Mail, box);
            var events = new List<string>();
            controller.BeforeApply += (s, e) => events.Add("before");
            controller.Apply += (s, e) => events.Add("apply");
            controller.AfterApply += (s, e) => events.Add("after");
            controller.OK += (s, e) => events.Add("ok");

            InForm(controller, () =>
            {
                node.TreeView.SelectedNode = node;
                Assert.Equal("Interface\\Mail", controller.CurrentNode);
                Assert.Contains(box.Control, All(controller));
                Assert.Equal("Regards", box.Control.Text);
                box.Control.Text = "Cheers";
                // Value follows the control's text right away, before any apply.
                Assert.Equal("Cheers", box.Value);
                // OK saves the edit and raises the events in the order before, apply, after, ok.
                Click(controller, "OK");
            });

            Assert.Equal("Cheers", entries.Store[Entries.Key("u1", 1, Id.Signature)]);
            Assert.Equal(new[] { "before", "apply", "after", "ok" }, events.ToArray());
        }

        [Fact]
        public void IntegerComboBoxStillTakesAChoiceAfterItsSelectedItemIsRemoved()
        {
            var controller = NewController();
            var delay = new FormTerminals<Ep>.ComboBox.Int<Id>(Ep.Phone, Id.Volume, controller.StringConfigEntryHandler);
            controller.RegisterTerminal(Ep.Phone, delay);
            delay.SetItems(new[] { 1, 2, 3 });
            var combo = (ComboBox)delay.Control;

            // Removing the selected item and then picking another must still update Value, here to
            // 3.
            combo.SelectedItem = 2;
            combo.Items.Remove(2);
            combo.SelectedItem = 3;

            Assert.Equal(3, delay.Value);
        }

        [Fact]
        public void ComboBoxShowsOnlyTheLatestItemsAlsoWhenItsControlExists()
        {
            // This terminal and the Levels subclass are built on Entries directly, with no
            // controller.
            var mode = new FormTerminals<Ep>.ComboBox.Type<string, Id>(Ep.Mail, Id.Signature, entries);
            var level = new Levels(entries);
            mode.SetItems(new[] { "plain", "html" });
            // SetItems is called twice before the Control exists, and the control must then list
            // two items, not four.
            mode.SetItems(new[] { "plain", "html" });
            level.SetItems(new[] { new ListItem<int>(1, "User") });
            var modes = (ComboBox)mode.Control;
            var levels = (ComboBox)level.Control;
            Assert.Equal(new[] { "plain", "html" }, modes.Items.Cast<string>());

            // Once the control exists, SetItems replaces its items instead of adding to them.
            mode.SetItems(new[] { "rich" });
            level.SetItems(new[] { new ListItem<int>(100, "Administrator") });
            Assert.Equal(new[] { "rich" }, modes.Items.Cast<string>());
            Assert.Equal(new[] { "Administrator" }, levels.Items.Cast<object>().Select(i => i.ToString()));
        }

        private class Levels : FormTerminals<Ep>.ComboBox.ListItem<int, Id>
        {
            public Levels(Entries entries) : base(Ep.Phone, ConfigurationTests.Id.Volume, entries) { }
            /// <summary>
            /// FromString is not reached in this test and returns null.
            /// </summary>
            protected override ListItem<int> FromString(string s) => null;
        }

        [Fact]
        public void NumericUpDownShowsAStoredValueBelowZeroThatItsMinimumAllows()
        {
            entries.Store[Entries.Key("u1", 1, Id.Volume)] = "-5";
            var controller = NewController();
            // A Min of -10 lets the stored -5 be shown as it is.
            var offset = new FormTerminals<Ep>.NumericUpDown<Id>(Ep.Phone, Id.Volume, controller.StringConfigEntryHandler) { Min = -10 };
            controller.RegisterTerminal(Ep.Phone, offset);

            Assert.Equal(-5m, ((NumericUpDown)offset.Control).Value);
        }

        [Fact]
        public void NumericUpDownStillTakesAChoiceAfterCancelReloadsAValueBelowItsMinimum()
        {
            var controller = NewController();
            // Nothing is stored, and the value that Cancel reloads lies below Min 100, yet the
            // control must still accept 150.
            var scale = new FormTerminals<Ep>.NumericUpDown<Id>(Ep.Phone, Id.Volume, controller.StringConfigEntryHandler) { Min = 100, Max = 1000 };
            controller.RegisterTerminal(Ep.Phone, scale);
            var control = (NumericUpDown)scale.Control;

            controller.OnCancel(EventArgs.Empty);
            control.Value = 150;

            Assert.Equal(150m, scale.Value);
        }

        [Fact]
        public void OwnerDecidesWhereSettingIsReadAndWhetherUserMaySaveIt()
        {
            // Mail is owned by -1 at User level, and Phone by 12 at Administrator level.
            owners.Map[Ep.Mail] = new Endpoint<Ep>(Ep.Mail, -1, AuthLevel.User);
            owners.Map[Ep.Phone] = new Endpoint<Ep>(Ep.Phone, 12, AuthLevel.Administrator);
            entries.Store[Entries.Key("-1", 1, Id.Signature)] = "Shared";
            // Values are read under the owner's id and level, not under "u1".
            entries.Store[Entries.Key("12", 100, Id.Volume)] = "5";
            var controller = NewController();
            TreeNode root = controller.RegisterBaseNode("Interface");
            controller.RegisterEndpointNode(root, "Mail", Ep.Mail);
            controller.RegisterEndpointNode(root, "Phone", Ep.Phone);
            var mail = new FormTerminals<Ep>.TextBox.String<Id>(Ep.Mail, Id.Signature, entries);
            var volume = new FormTerminals<Ep>.NumericUpDown<Id>(Ep.Phone, Id.Volume, entries);
            controller.RegisterTerminal(Ep.Mail, mail);
            controller.RegisterTerminal(Ep.Phone, volume);
            Assert.Equal("Shared", mail.Value);
            Assert.Equal(5m, volume.Value);

            mail.Value = "Changed";
            volume.Value = 9;
            // Mail is saved under its owner -1, while Phone keeps "5" because a User-level
            // controller may not save an Administrator endpoint.
            controller.ExternalApply(EventArgs.Empty);
            Assert.Equal("Changed", entries.Store[Entries.Key("-1", 1, Id.Signature)]);
            Assert.Equal("5", entries.Store[Entries.Key("12", 100, Id.Volume)]);

            // Only Mail stays under the root node, since Phone needs Administrator level.
            controller.HideAdminNodes();
            Assert.Equal(new[] { "Mail" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        }

        [Fact]
        public void CancelDropsEditsAndRestartIsAskedOnlyForChangedRestartSettings()
        {
            entries.Store[Entries.Key("u1", 1, Id.Signature)] = "Regards";
            var controller = NewController();
            var box = new FormTerminals<Ep>.TextBox.String<Id>(Ep.Mail, Id.Signature, entries) { RequiresRestart = true };
            controller.RegisterTerminal(Ep.Mail, box);
            // The restart flag stays false until a restart setting actually changes.
            Assert.False(controller.RequireRestart);

            InForm(controller, () =>
            {
                box.Value = "Edited";
                Assert.True(controller.RequireRestart);
                Click(controller, "Cancel");
            });

            // Cancel reloads the stored value, and the edit is never saved.
            Assert.Equal("Regards", box.Value);
            Assert.Equal("Regards", entries.Store[Entries.Key("u1", 1, Id.Signature)]);
        }
    }
}
