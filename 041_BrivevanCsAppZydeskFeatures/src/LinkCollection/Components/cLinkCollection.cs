/*
 * Adds the link-collection window to the application as a feature component. The constructor
 * declares the components it depends on. Init then fetches them with GetArgument and builds the
 * WPF list view inside a WinForms host form. When a main form is available, Init also attaches the
 * host as an MDI child and registers it for layout and skinning. The list is filled from the
 * configured links, and the same refresh runs again each time the configurator raises Apply. A
 * second component builds the link configuration from the configurator and the language settings.
 * A small adapter supplies localized header text to the view.
 */
using System;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.LinkCollection.Config;
using Brivevan.Cs.App.Zydesk.Features.LinkCollection.Views;

namespace Brivevan.Cs.App.Zydesk.Features.LinkCollection.Components
{
    /// <summary>
    /// The view, the link config and the configurator are kept in fields because UpdateLinkSettings
    /// runs after Init as well, from the Apply event.
    /// </summary>
    public class cLinkCollection : FeatureComponent<LinkCollectionHost>
    {
        private IZydeskForm zydeskForm;
        private LinkCollectionConfig linkConfig;
        private LinkCollectionMainView linkCollectionMainView;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;

        /// <summary>
        /// Each Require call pairs a type with the component that provides it, and Init fetches
        /// those types with GetArgument.
        /// </summary>
        public cLinkCollection()
            : base()
        {
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, Brivevan.Cs.App.Zydesk.Features.Layout.Components.cLayoutHandler>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<LinkCollectionConfig, cLinkCollectionConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }
        protected override void Init(out LinkCollectionHost data)
        {
            // The form can be null, in which case the block below is skipped and the host gets no
            // owner, layout registration or skin.
            zydeskForm = GetArgument<IZydeskForm>();
            linkConfig = GetArgument<LinkCollectionConfig>();

            LanguageConfig languageConfig = GetArgument<LanguageConfig>();
            
            // The view has to exist before the host, because the host's constructor takes it and
            // places it in its ElementHost.
            linkCollectionMainView = new LinkCollectionMainView(new LinkCollectionLanguage(languageConfig));
            data = new LinkCollectionHost(linkCollectionMainView);
            data.BorderWidth = 0;
            // The window cannot be resized below 150 by 80 pixels.
            data.MinimumSize = new System.Drawing.Size(150, 80);
            data.Text = languageConfig.EntryString(LanguageIdentifiers.servicecenter_linkcollection_title, "Link Collection");
            if (zydeskForm != null)
            {
                // The `as` cast gives null if the form is not the concrete main form class, and
                // then Owner stays unset.
                data.Owner = zydeskForm as Brivevan.Cs.App.Zydesk.Features.MainForm.ZydeskForm;

                Brivevan.Cs.Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
                // Registering the child with the main form returns the tool strip provider that
                // the layout handler wrapper on the next line needs, so this call has to come
                // first.
                Lib.Windows.Forms.ToolStripItemProvider provider = zydeskForm.RegisterMdiChildForm(data, "link_collection_window");
                layouthandler.Register(new Brivevan.Cs.Mod.Form.MdiChildLayoutHandler(provider, data, zydeskForm.Form, "mdiform_linkcollectionwwindow"));

                GetArgument<SkinProvider>().Register<Mod.Form.MdiChildForm>(data);

            }

            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            configurator.Apply += Configurator_Apply;
            // This first fill shows the stored links before any Apply happens.
            UpdateLinkSettings();
        }



        private void Configurator_Apply(object sender, EventArgs e)
        {
            UpdateLinkSettings();
        }

        /// <summary>
        /// Rebuilds the list from scratch by clearing it, then adding each of the three slots in
        /// order whose label and URL are both non-empty. For example, if slot 1 is "Docs" with a
        /// URL, slot 2 has no label and slot 3 is complete, the result is two entries: slot 1, then
        /// slot 3. Clearing first keeps repeated Apply events from duplicating entries.
        /// </summary>
        public void UpdateLinkSettings()
        {
            linkCollectionMainView.InitLinkDescription();
            if (!String.IsNullOrEmpty(linkConfig.LinksConfig.linklabel1) && !String.IsNullOrEmpty(linkConfig.LinksConfig.linkurl1))
            {
                linkCollectionMainView.AddLinkElement(linkConfig.LinksConfig.linklabel1, linkConfig.LinksConfig.linkurl1);
            }
            if (!String.IsNullOrEmpty(linkConfig.LinksConfig.linklabel2) && !String.IsNullOrEmpty(linkConfig.LinksConfig.linkurl2))
            {
                linkCollectionMainView.AddLinkElement(linkConfig.LinksConfig.linklabel2, linkConfig.LinksConfig.linkurl2);
            }
            if (!String.IsNullOrEmpty(linkConfig.LinksConfig.linklabel3) && !String.IsNullOrEmpty(linkConfig.LinksConfig.linkurl3))
            {
                linkCollectionMainView.AddLinkElement(linkConfig.LinksConfig.linklabel3, linkConfig.LinksConfig.linkurl3);
            }
        }
    }

    /// <summary>
    /// Gives the view its localized strings through ILinkCollectionLanguage.
    /// </summary>
    public class LinkCollectionLanguage : ILinkCollectionLanguage
    {
        private LanguageConfig languageConfig;


        public LinkCollectionLanguage(LanguageConfig languageConfig)
        {
            this.languageConfig = languageConfig;
        }

        /// <summary>
        /// The entry is looked up again on every read, not stored once.
        /// </summary>
        public string Header { get => languageConfig.EntryString(LanguageIdentifiers.link_collection_header, "Links"); }

    }

    /// <summary>
    /// Builds the LinkCollectionConfig that cLinkCollection fetches, and creating it registers the
    /// link setting fields with the configurator.
    /// </summary>
    class cLinkCollectionConfig : FeatureComponent<LinkCollectionConfig>
    {
        public cLinkCollectionConfig()
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out LinkCollectionConfig data)
        {
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            LanguageConfig langconf = GetArgument<LanguageConfig>();

            data = new LinkCollectionConfig(configurator, langconf);
        }
    }
}
