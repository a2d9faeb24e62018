/*
 * Builds and holds the string formatters a switch uses to rewrite extensions, each compiled from a
 * base64-encoded script kept in a configuration terminal. The constructor and ReIntialize write an
 * environment script that defines trunk and prefix variables into a read-only text box.
 * SetAllFormatters then compiles that environment formatter first and passes it, with
 * config.EnvironmentScripts, into the other formatters. Clicking a terminal opens a modal editor
 * on its decoded script; an OK result re-encodes the script, the formatter is rebuilt, and a
 * terminal whose script does not compile turns dark red. The ITargetFormatter methods pass
 * extensions through these formatters, and the infocus flag blocks a second editor while one is
 * open.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using FormatterConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class Stringformatting : ITargetFormatter
    {
        private const string LOGID = "StringFormatting";
        /// <summary>
        /// Compiled from the environment terminal's script and passed as an environment to the
        /// other formatters, so it has to be rebuilt before them.
        /// </summary>
        private StringFormatter environment;
        /// <summary>
        /// Text box holding the base64 environment script; its text is regenerated from the
        /// constructor or ReIntialize arguments rather than typed in.
        /// </summary>
        private FormTerminals<App.Zydesk.ConfigEndpoint>.EmptyControl<TextBox> environmentterminal;

        private FormatterConfig.FormatTerminal prepareextensionterminal;
        private StringFormatter prepareextension;

        private FormatterConfig.FormatTerminal formatextensionterminal;
        private StringFormatter formatextension;

        private FormatterConfig.FormatTerminal siptrunkextensionterminal;
        private StringFormatter siptrunkextension;

        private FormatterConfig.FormatTerminal prepareddelookupterminal;
        private StringFormatter prepareddelookup;

        private FormatterConfig config;
        private string internalsiptrunk;
        /// <summary>
        /// Taken from config.PhonenumberDBFormatter instead of being compiled here, so editing
        /// terminals or calling ReIntialize does not change it.
        /// </summary>
        private StringFormatter internalnormalizationformatter;

        public StringFormatter SiptrunkExtension
        { get { return this.siptrunkextension; } }

        /// <summary>
        /// Set while an editor dialog is open, so OpenEditor ignores further clicks until the
        /// dialog closes.
        /// </summary>
        private bool infocus = false;

        public Stringformatting(ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs> configuration, LanguageConfig langconfig, string internalsiptrunk, string internalprefix, string externalsiptrunk, string externalprefix, FormatterConfig config)
        {
            this.config = config;
            this.internalsiptrunk = internalsiptrunk;
            this.internalnormalizationformatter = config.PhonenumberDBFormatter;

            this.environmentterminal = new FormTerminals<App.Zydesk.ConfigEndpoint>.EmptyControl<TextBox>(App.Zydesk.ConfigEndpoint.StringFormatters, new TextBox());
            this.environmentterminal.Desc = "Switch Environment vars";
            this.environmentterminal.Group = "Switch Global environment";
            // The click opens the editor read-only, and ReadOnly on the next line blocks typing
            // into the box itself.
            this.environmentterminal.TypedControl.Click += new EventHandler(EnvironmentTextbox_Click);
            this.environmentterminal.TypedControl.ReadOnly = true;

            this.prepareextensionterminal = new FormatterConfig.FormatTerminal(App.Zydesk.ConfigEndpoint.StringFormatters, App.Zydesk.ConfigIDs.StringFormatterEditorPrepareExtension, configuration.StringConfigEntryHandler, new EventHandler(PrepareExtensionTextbox_Click));
            this.prepareextensionterminal.Desc = "Switch Extension Strip";
            this.prepareextensionterminal.Group = "Switch Formatters";

            // Each variable becomes one line with its value in single quotes; for example, a trunk
            // "trunk1" gives the line define string @internalsiptrunk = 'trunk1'.
            var envscript = new StringBuilder();
            envscript.AppendLine($"define string @internalsiptrunk = '{internalsiptrunk}'");
            envscript.AppendLine($"define string @externalsiptrunk = '{externalsiptrunk}'");
            envscript.AppendLine($"define string @internalprefix = '{internalprefix}'");
            envscript.AppendLine($"define string @externalprefix = '{externalprefix}'");
            // The script is stored base64 so that Initialize and OpenEditor decode it the same way
            // as the stored formatter scripts.
            this.environmentterminal.TypedControl.Text = EncodeTo64(envscript.ToString());

            configuration.RegisterTerminal(App.Zydesk.ConfigEndpoint.StringFormatters, this.environmentterminal);
            configuration.RegisterTerminal(App.Zydesk.ConfigEndpoint.StringFormatters, this.prepareextensionterminal);

            // This runs after the environment text is set, because the prepare-extension formatter
            // is compiled against the environment formatter.
            SetAllFormatters();
        }

        public void ReIntialize(string internalsiptrunk, string internalprefix, string externalsiptrunk, string externalprefix)
        {
            // When called off the text box's UI thread, BeginInvoke queues the same call on that
            // thread and returns at once, so the caller does not wait for the rebuild.
            if (this.environmentterminal.TypedControl.InvokeRequired)
            {
                this.environmentterminal.TypedControl.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    ReIntialize(internalsiptrunk, internalprefix, externalsiptrunk, externalprefix);
                }));
            }
            else
            {
                // Kept as the fallback trunk used by SolveSiptrunkExtension.
                this.internalsiptrunk = internalsiptrunk;

                var envscript = new StringBuilder();
                envscript.AppendLine($"define string @internalsiptrunk = '{internalsiptrunk}'");
                envscript.AppendLine($"define string @externalsiptrunk = '{externalsiptrunk}'");
                envscript.AppendLine($"define string @internalprefix = '{internalprefix}'");
                envscript.AppendLine($"define string @externalprefix = '{externalprefix}'");
                this.environmentterminal.TypedControl.Text = EncodeTo64(envscript.ToString());

                // Rebuilds every formatter so they see the new variable values; the
                // prepare-extension script itself is read again from its terminal.
                SetAllFormatters();
            }
        }

        void ITargetFormatter.SolveSiptrunkExtension(ref TargetDeviceType devicetype, ref string extension, out string siptrunk)
        {
            // The output is split on '|' and empty pieces are dropped; for example, 'trunkA|1234'
            // gives trunk 'trunkA' and extension '1234', while 'UA|trunkA|1234' also sets
            // devicetype to UA.
            var solved = this.siptrunkextension.FormatString(extension);
            var result = solved.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (result.Length == 2)
            {
                siptrunk = result[0].Trim();
                extension = result[1].Trim();
            }
            else if (result.Length == 3)
            { 
                // An unknown device name leaves devicetype as it was passed in, while the trunk
                // and extension are still taken from the output.
                if (EnumMap<TargetDeviceType>.IsDefined(result[0].Trim()))
                {
                    devicetype = EnumMap<TargetDeviceType>.Get(result[0].Trim());
                }

                siptrunk = result[1].Trim();
                extension = result[2].Trim();
            }
            else
            {
                // Any other piece count, such as output with no '|', or '|1234' which drops to one
                // piece, keeps the caller's extension unchanged and falls back to the internal
                // trunk as a UA device.
                siptrunk = this.internalsiptrunk;
                devicetype = TargetDeviceType.UA;
            }
        }

        string ITargetFormatter.SwitchStripExtension(string extension)
        {
            // Uses the formatter compiled from the prepare-extension terminal, which is replaced
            // whenever that terminal is edited or SetAllFormatters runs.
            return this.prepareextension.FormatString(extension);
        }

        string ITargetFormatter.SwitchCCFormatExtension(string extension)
        {
            // SetAllFormatters builds formatextension from zero script lines, so this returns
            // whatever an empty StringFormatter produces for the input.
            return this.formatextension.FormatString(extension);
        }

        string ITargetFormatter.InternalNormalizationExtension(string extension)
        {
            return this.internalnormalizationformatter.FormatString(extension);
        }

        string ITargetFormatter.PrepareDDELookup(string extension)
        {
            return this.prepareddelookup.FormatString(extension);
        }

        private void EnvironmentTextbox_Click(object sender, EventArgs e)
        {
            // The environment editor opens read-only with no environments passed in; all
            // formatters are rebuilt afterwards whether or not the dialog was accepted.
            OpenEditor(this.environmentterminal, true);
            SetAllFormatters();
        }

        private void PrepareExtensionTextbox_Click(object sender, EventArgs e)
        {
            OpenEditor(this.prepareextensionterminal, false, this.environment, this.config.EnvironmentScripts);
            // Recompiles only this formatter once the dialog closes, even on Cancel, which also
            // refreshes the terminal's red or normal background.
            Initialize(this.prepareextensionterminal, ref this.prepareextension, this.environment, this.config.EnvironmentScripts);

        }
        private void SiptrunkExtensionTextbox_Click(object sender, EventArgs e)
        {
            OpenEditor(this.siptrunkextensionterminal, false, this.environment, this.config.EnvironmentScripts);
            Initialize(this.siptrunkextensionterminal, ref this.siptrunkextension, this.environment, this.config.EnvironmentScripts);
        }

        private void DDELookupTextbox_Click(object sender, EventArgs e)
        {
            OpenEditor(this.prepareddelookupterminal, false, this.environment, this.config.EnvironmentScripts);
            Initialize(this.prepareddelookupterminal, ref this.prepareddelookup, this.environment, this.config.EnvironmentScripts);
        }

        private void StripExtensionTextbox_Click(object sender, EventArgs e)
        {
            OpenEditor(this.formatextensionterminal, false, this.environment, this.config.EnvironmentScripts);
            Initialize(this.formatextensionterminal, ref this.formatextension, this.environment, this.config.EnvironmentScripts);
        }

        /// <summary>
        /// The environment formatter is compiled first because each later formatter receives it;
        /// the siptrunk, format and DDE-lookup formatters are reset to empty scripts rather than
        /// read from terminals.
        /// </summary>
        private void SetAllFormatters()
        {
            // Environment;
            Initialize(this.environmentterminal, ref this.environment);
            Initialize(this.prepareextensionterminal, ref this.prepareextension, this.environment, this.config.EnvironmentScripts);
            this.siptrunkextension = new StringFormatter(new string[0], this.environment, this.config.EnvironmentScripts);
            this.formatextension = new StringFormatter(new string[0], this.environment, this.config.EnvironmentScripts);
            this.prepareddelookup = new StringFormatter(new string[0], this.environment, this.config.EnvironmentScripts);
        }

        private void Initialize(FormTerminals<App.Zydesk.ConfigEndpoint>.EmptyControl<TextBox> terminal, ref StringFormatter formatter, params StringFormatter[] envs)
        {
            // Empty text leaves zero lines, so the formatter is built from no script.
            string[] datas = new string[0];

            if (!String.IsNullOrEmpty(terminal.TypedControl.Text))
            {
                string script = "";
                try
                {
                    // If decoding fails, script stays empty and splits into a single empty line,
                    // so a formatter is still built.
                    script = this.DecodeFrom64(terminal.TypedControl.Text);
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(LOGID, "Formatter failed to decode in intialize: ", e);
                }

                // Splits on Environment.NewLine to match the AppendLine endings; the trailing
                // newline yields a final empty line, which StringSplitOptions.None keeps.
                datas = script.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }

            // envs is passed through in the order the caller gave it, with the environment
            // formatter ahead of config.EnvironmentScripts.
            formatter = new StringFormatter(datas, envs);
            // Dark red marks a script that did not compile; the formatter field is assigned either
            // way.
            if (formatter.Compiled)
            {
                terminal.TypedControl.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                terminal.TypedControl.BackColor = System.Drawing.Color.DarkRed;
            }
        }

        /// <summary>
        /// Same steps as the text-box overload, but reads and colours the FormatTerminal's Value.
        /// </summary>
        private void Initialize(FormatterConfig.FormatTerminal terminal, ref StringFormatter formatter, params StringFormatter[] envs)
        {
            string[] datas = new string[0];

            if (!String.IsNullOrEmpty(terminal.Value))
            {
                string script = "";
                try
                {
                    script = this.DecodeFrom64(terminal.Value);
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(LOGID, "Formatter failed to decode in initialize: ", e);
                }

                datas = script.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            }

            formatter = new StringFormatter(datas, envs);
            if (formatter.Compiled)
            {
                terminal.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                terminal.BackColor = System.Drawing.Color.DarkRed;
            }
        }

        /// <summary>
        /// A repeat click while the modal dialog is open does nothing; the flag is cleared after
        /// ShowDialog returns.
        /// </summary>
        private void OpenEditor(FormTerminals<App.Zydesk.ConfigEndpoint>.EmptyControl<TextBox> terminal, bool isreadonly, params StringFormatter[] envs)
        {
            if (!this.infocus)
            {
                this.infocus = true;
                var form = new StringFormatEditorForm();
                string script = "";
                try
                {
                    script = this.DecodeFrom64(terminal.TypedControl.Text);
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(LOGID, "Formatter failed to decode in open Editor: ", e);
                }

                form.StringFormatEditor.Environments = envs;
                form.StringFormatEditor.Script = script;
                form.StringFormatEditor.ReadOnly = isreadonly;
                var result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Only an OK result writes back, and the editor text is re-encoded so the
                    // terminal keeps holding base64.
                    terminal.TypedControl.Text = EncodeTo64(form.StringFormatEditor.Script);
                }
                this.infocus = false;
            }
        }

        /// <summary>
        /// Mirrors the text-box overload, reading and writing the FormatTerminal's Value instead.
        /// </summary>
        private void OpenEditor(FormatterConfig.FormatTerminal terminal, bool isreadonly, params StringFormatter[] envs)
        {
            if (!this.infocus)
            {
                this.infocus = true;
                var form = new StringFormatEditorForm();
                string script = "";
                try
                {
                    script = this.DecodeFrom64(terminal.Value);
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(LOGID, "Formatter failed to decode in open Editor: ", e);
                }

                form.StringFormatEditor.Environments = envs;
                form.StringFormatEditor.Script = script;
                form.StringFormatEditor.ReadOnly = isreadonly;
                var result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    terminal.Value = EncodeTo64(form.StringFormatEditor.Script);
                }
                this.infocus = false;
            }
        }

        private string EncodeTo64(string toEncode)
        {
            // ASCII encoding turns any non-ASCII character into '?', so such characters do not
            // survive the round trip through DecodeFrom64.
            var toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(toEncode);
            var returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        private string DecodeFrom64(string encodedData)
        {
            // Throws FormatException on text that is not valid base64; the callers here catch it,
            // log it and continue with an empty script.
            var encodedDataAsBytes = Convert.FromBase64String(encodedData);
            var returnValue = System.Text.Encoding.ASCII.GetString(encodedDataAsBytes);
            return returnValue;
        }
    }
}
