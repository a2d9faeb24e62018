/*
 * Holds the skin and text-scale settings and signals when either one changes. The constructor
 * fills the skin list from the text files in the skins folder, registers both controls and
 * subscribes to the configurator's Apply event. Each Apply compares the current values with the
 * last ones seen and raises SelectedSkinChanged if they differ.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Skins.Config
{
    public class SkinConfig
    {
        FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs> activeskin;
        FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs> textScale;

        /// <summary>
        /// Folder holding the skin files.
        /// </summary>
        public static readonly string SkinPath = String.Format("{0}\\Data\\Skins\\", Application.StartupPath);
        public event EventHandler SelectedSkinChanged;

        string currentskin = "";
        /// <summary>
        /// Starts at zero, and TextScale is never below 100, so the first Apply always raises the
        /// change event.
        /// </summary>
        decimal currentFontScale;

        public string ActiveSkin { get {return SkinPath + activeskin.Value; }  }
        /// <summary>
        /// Clamped to at least 100, which matches the control's minimum: a stored 80 reads as 100.
        /// </summary>
        public decimal TextScale { get { return Math.Max(100, textScale.Value); } }

        public SkinConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconfig)
        {
            activeskin = new FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>(ConfigEndpoint.skin, ConfigIDs.skin_current, configuration.StringConfigEntryHandler);
            activeskin.Desc = langconfig.EntryString(LanguageIdentifiers.settings_interface_skin_active);
            // The skins folder must exist at this point, because Directory.GetFiles throws when it
            // does not.
            string[] files = Directory.GetFiles(SkinPath, "*.txt");
            string[] filenames = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                // Keeps only the part after the last backslash, so "...\Skins\Blue.txt" becomes
                // "Blue.txt".
                filenames[i] = files[i].Substring(files[i].LastIndexOf("\\") + 1);
            }
            activeskin.SetItems(filenames);

            textScale = new FormTerminals<ConfigEndpoint>.NumericUpDown<ConfigIDs>(ConfigEndpoint.skin, ConfigIDs.skin_text_scale, configuration.StringConfigEntryHandler);
            textScale.Max = 1000;
            textScale.Min = 100;
            textScale.Desc = langconfig.EntryString(LanguageIdentifiers.settings_interface_skin_text_scale);

            configuration.RegisterTerminal(ConfigEndpoint.skin, activeskin);
            configuration.RegisterTerminal(ConfigEndpoint.skin, textScale);

            configuration.Apply += new EventHandler(configuration_Apply);
            // Records the starting skin; the scale is not recorded here.
            currentskin = ActiveSkin;
        }

        void configuration_Apply(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(currentskin) || currentskin != ActiveSkin || currentFontScale != TextScale)
            {
                currentskin = ActiveSkin;
                currentFontScale = TextScale;
                OnSelectedSkinChanged(EventArgs.Empty);
            }
        }

        private void OnSelectedSkinChanged(EventArgs e)
        {
            // Skips raising the event when nothing is subscribed.
            if (SelectedSkinChanged != null)
                SelectedSkinChanged(this, e);
        }
    }
}
