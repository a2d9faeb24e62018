/*
 * Builds the shortcut data that ties MDI child components to shortcuts kept in configuration. Init
 * creates it from the configurator, the language config and the shortcuts node of the
 * configuration tree. It registers every component already on the main form, then subscribes so
 * that components added later are registered too and applying configuration refreshes the
 * shortcuts.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	class cComponentShortcuts : FeatureComponent<Config.ComponentShortcuts>
	{
		public cComponentShortcuts() : base(FeatureLicense.Time)
		{
			this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			this.RequireLoginComponent<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>, Features.Configuration.Components.cConfiguration>();
			this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
			this.RequireLoginComponent<Configuration.ConfigurationStructure, Configuration.Components.cConfigurationStructure>();
		}

		protected override void Init(out ComponentShortcuts data)
		{
			LanguageConfig langconf = GetArgument<Language.Config.LanguageConfig>();
			Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration = GetArgument<Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

			TreeNode shortcutNode = GetArgument<Configuration.ConfigurationStructure>().Node_Shortcuts;
			data = new ComponentShortcuts(configuration, langconf, shortcutNode);
			// The cast throws if the form component is not a ZydeskForm.
			ZydeskForm mainform = (ZydeskForm)GetArgument<IZydeskForm>();
			foreach (var form in mainform.Components)
			{
				data.RegisterComponent(form);
			}

			// Existing components are registered before this subscription, so together the loop
			// and the event cover both current and later components.
			mainform.ComponentAdded += mainform_ComponentAdded;
			configuration.Apply += configuration_Apply;
		}

		void configuration_Apply(object sender, EventArgs e)
		{
			// Re-reads the shortcut settings after configuration is applied so changed values take
			// effect.
			this.TData.UpdateShortcut();
		}

		void mainform_ComponentAdded(Mod.Form.MdiChildForm form, Lib.Windows.Forms.ToolStripItemProvider itemProvider)
		{
			this.TData.RegisterComponent(form);
		}
	}
}
