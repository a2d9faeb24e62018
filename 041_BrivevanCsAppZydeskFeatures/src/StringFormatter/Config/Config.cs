/*
 * Builds the "String formatting" administration page and keeps the compiled phone-number
 * formatters that the rest of the program reads through IPhonenumberFormatter. Each script is
 * stored as ASCII text in base64; Initialize decodes it, splits it into lines on
 * Environment.NewLine, and compiles it into a StringFormatter against zero or more environment
 * formatters, painting the textbox dark red when compilation fails. The environments form a chain:
 * the read-only environment-vars script is generated from the number plan, the environment scripts
 * are compiled against it, and the four phone-number formatters are compiled against both.
 * Clicking a textbox opens a modal editor, stores the re-encoded script on OK, and recompiles
 * whatever depends on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config
{
    using StringFormatter = Brivevan.Cs.Lib.Data.StringFormatter;

    /// <summary>
    /// The formatter fields are replaced with new instances on every recompile, so callers should
    /// read the public properties each time rather than keep an earlier reference.
    /// </summary>
    public class Config : IPhonenumberFormatter
    {
        /// <summary>
        /// Tag passed to Log.LogExceptionLowLevel when base64 decoding fails.
        /// </summary>
        private const string logId = "Config";

        /// <summary>
        /// Terminală a textboxului cu variabilele globale de mediu. Readonly.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.EmptyControl<TextBox> environment_vars_terminal;
        /// <summary>
        /// Terminală a textboxului cu script-urile de mediu. Înregistrat în ConfiguratorController.
        /// </summary>
        private FormatTerminal environment_scripts_terminal;
        /// <summary>
        /// Terminală a textboxului cu script-ul pentru numărul de telefon de afișat. Înregistrat în ConfiguratorController.
        /// </summary>
        private FormatTerminal grid_phonenumber_terminal;
        /// <summary>
        /// Terminală a textboxului cu script-ul pentru numărul de telefon din bara de jos a ferestrei Zydesk. Înregistrat în ConfiguratorController.
        /// </summary>
        private FormatTerminal active_phonenumber_terminal;
        /// <summary>
        /// Terminală a textboxului cu script-ul pentru eventualul prefix la formarea unui număr de telefon în lista de destinatari. Înregistrat în ConfiguratorController.
        /// </summary>
        private FormatTerminal outgoing_number_terminal;
        /// <summary>
        /// Terminală a textboxului cu script-ul pentru numărul de telefon din DB. Înregistrat în ConfiguratorController.
        /// </summary>
        private FormatTerminal db_phonenumber_terminal;

        /// <summary>
        /// Formatter-ul cu variabilele globale de mediu (compilat din environment_vars_terminal).
        /// </summary>
        private StringFormatter environment_vars;
        /// <summary>
        /// Formatter-ul cu script-urile de mediu (compilat din environment_scripts_terminal).
        /// </summary>
        private StringFormatter environment_scripts;
        /// <summary>
        /// Formatter-ul cu script-ul pentru numărul de telefon de afișat (compilat din grid_phonenumber_terminal).
        /// </summary>
        private StringFormatter grid_phonenumber;
        /// <summary>
        /// Formatter-ul cu script-ul pentru numărul de telefon din bara de jos a ferestrei Zydesk (compilat din active_phonenumber_terminal).
        /// </summary>
        private StringFormatter active_phonenumber;
        /// <summary>
        /// Formatter-ul cu script-ul pentru eventualul prefix la formarea unui număr de telefon (compilat din outgoing_number_terminal).
        /// </summary>
        private StringFormatter outgoing_number;
        /// <summary>
        /// Formatter-ul cu script-ul pentru numărul de telefon din DB (compilat din db_phonenumber_terminal).
        /// </summary>
        private StringFormatter db_phonenumber;

        /// <summary>
        /// Formatter-ul cu variabilele globale de mediu.
        /// </summary>
        public StringFormatter EnvironmentVars { get { return environment_vars; } }
        /// <summary>
        /// Formatter-ul cu script-urile de mediu.
        /// </summary>
        public StringFormatter EnvironmentScripts { get { return environment_scripts; } }
        /// <summary>
        /// Formatter-ul pentru eventualul prefix la formarea unui număr de telefon în lista de destinatari.
        /// </summary>
        public StringFormatter OutgoingPrefixer { get { return outgoing_number; } }
        /// <summary>
        /// Formatter-ul cu script-ul pentru numărul de telefon de afișat.
        /// </summary>
        public StringFormatter PhonenumberGridFormatter { get { return grid_phonenumber; } }
        /// <summary>
        /// Formatter-ul cu script-ul pentru numărul de telefon din bara de jos a ferestrei Zydesk.
        /// </summary>
        public StringFormatter PhonenumberActiveFormatter { get { return active_phonenumber; } }
        /// <summary>
        /// Formatter-ul cu script-ul pentru numărul de telefon din DB.
        /// </summary>
        public StringFormatter PhonenumberDBFormatter { get { return db_phonenumber; } }

        public int InternalLength { get { return internal_length; } }

        private int internal_length = 0;

        /// <summary>
        /// Este apăsat boolean-ul pentru a evita deschiderea simultană a mai multor editoare.
        /// </summary>
        private bool infocus = false;


        /// <summary>
        /// Registers every terminal first, then fills the environment-vars textbox, and compiles
        /// last, because SetAllFormatters reads that textbox and every terminal value.
        /// </summary>
        public Config(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, ConfigurationStructure confstructure, LanguageConfig langconfig, ConfReader confreader)
        {
            // înregistrare element în meniul de configurare
            TreeNode base_node = configuration.RegisterNode(confstructure.Base_Administration, "String formatting");
            // scripts
            configuration.RegisterEndpointNode(base_node, "Scripts", ConfigEndpoint.stringformatter_scripts);
            // The export button stores no value of its own; it is wrapped in an EmptyControl
            // terminal so it appears on the same endpoint page as the scripts.
            Button text_export_button = new Button();
            text_export_button.Text = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_export_formatting_to_clipboard);
            text_export_button.Click += new EventHandler(export_Click);
            FormTerminals<ConfigEndpoint>.EmptyControl<Button> terminal_export = new FormTerminals<ConfigEndpoint>.EmptyControl<Button>(ConfigEndpoint.stringformatter_scripts, text_export_button);
            // Unlike the FormatTerminals, this terminal has no ConfigIDs entry, so its text is
            // rebuilt from the number plan in each constructor call instead of being loaded from
            // configuration.
            environment_vars_terminal = new FormTerminals<ConfigEndpoint>.EmptyControl<TextBox>(ConfigEndpoint.stringformatter_scripts, new TextBox());
            environment_vars_terminal.Desc = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_general_environment_vars);
            environment_vars_terminal.Group = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_group_global_environment);
            // The textbox is read-only, so a click only opens the editor in read-only mode to show
            // the generated definitions.
            environment_vars_terminal.TypedControl.Click += new EventHandler(EnvironmentVarsTextbox_Click);
            environment_vars_terminal.TypedControl.ReadOnly = true;

            // The click handler is passed in rather than attached here because FormatTerminal
            // creates its TextBox later, in ControlInit, and wires the handler there.
            environment_scripts_terminal = new FormatTerminal(ConfigEndpoint.stringformatter_scripts, ConfigIDs.stringformatter_environment_scripts, configuration.StringConfigEntryHandler, new EventHandler(EnvironmentScriptsTextbox_Click));
            environment_scripts_terminal.Desc = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_environment_scripts);
            environment_scripts_terminal.Group = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_group_global_environment);

            db_phonenumber_terminal = new FormatTerminal(ConfigEndpoint.stringformatter_scripts, ConfigIDs.stringformatter_db_phonenumber, configuration.StringConfigEntryHandler, new EventHandler(PhonenumberDBTextbox_Click));
            db_phonenumber_terminal.Desc = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_phone_number_db);
            db_phonenumber_terminal.Group = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_group_formatters);

            grid_phonenumber_terminal = new FormatTerminal(ConfigEndpoint.stringformatter_scripts, ConfigIDs.stringformatter_grid_phonenumber, configuration.StringConfigEntryHandler, new EventHandler(GridPhonenumberTextbox_Click));
            grid_phonenumber_terminal.Desc = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_phone_number_gantt);
            grid_phonenumber_terminal.Group = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_group_formatters);

            active_phonenumber_terminal = new FormatTerminal(ConfigEndpoint.stringformatter_scripts, ConfigIDs.stringformatter_active_phonenumber, configuration.StringConfigEntryHandler, new EventHandler(ActivePhonenumberTextbox_Click));
            active_phonenumber_terminal.Desc = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_phone_number_active);
            active_phonenumber_terminal.Group = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_group_formatters);

            outgoing_number_terminal = new FormatTerminal(ConfigEndpoint.stringformatter_scripts, ConfigIDs.stringformatter_outgoingprefix, configuration.StringConfigEntryHandler, new EventHandler(OutgoingTextbox_Click));
            outgoing_number_terminal.Desc = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_outgoing_number_prefix);
            outgoing_number_terminal.Group = langconfig.EntryString(LanguageIdentifiers.operator_settings_string_formatting_group_formatters);

            // intrări noi în config
            configuration.RegisterTerminal(ConfigEndpoint.stringformatter_scripts, terminal_export);
            // Registration order differs from construction order: the active-number terminal is
            // registered before the grid terminal.
            configuration.RegisterTerminal(ConfigEndpoint.stringformatter_scripts, environment_vars_terminal);
            configuration.RegisterTerminal(ConfigEndpoint.stringformatter_scripts, environment_scripts_terminal);
            configuration.RegisterTerminal(ConfigEndpoint.stringformatter_scripts, db_phonenumber_terminal);
            configuration.RegisterTerminal(ConfigEndpoint.stringformatter_scripts, active_phonenumber_terminal);
            configuration.RegisterTerminal(ConfigEndpoint.stringformatter_scripts, grid_phonenumber_terminal);
            configuration.RegisterTerminal(ConfigEndpoint.stringformatter_scripts, outgoing_number_terminal);

            ConfSection<ConfNumberplan> numberplan = confreader.GetNumberplanConfig();
            // AsInt parses the shortnumberLength entry as an int; the same value feeds both the
            // script variable below and IsInternal.
            internal_length = numberplan.AsInt[ConfNumberplan.shortnumberLength];

            // Produces four define lines joined by AppendLine, which writes Environment.NewLine,
            // the separator Initialize later splits on; the last line has no trailing newline, so
            // the split yields exactly four lines. For example, a short-number length of 3 gives
            // the third line "define int @internal_length = 3".
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("define string @landcode = '{0}'", numberplan[ConfNumberplan.countrycode]);
            sb.AppendLine();
            sb.AppendFormat("define string @landcode_prefix = '{0}'", numberplan[ConfNumberplan.countrycodePrefix]);
            sb.AppendLine();
            sb.AppendFormat("define int @internal_length = {0}", internal_length);
            sb.AppendLine();
            sb.AppendFormat("define string @external_prefix = '{0}'", numberplan[ConfNumberplan.extLinePrefix]);
            // Encoded the same way as the stored scripts so the shared decode path in Initialize
            // and OpenEditor applies to this textbox too.
            environment_vars_terminal.TypedControl.Text = EncodeTo64(sb.ToString());

            // setarea valorilor inițiale ale formatter-elor
            SetAllFormatters();
        }

        /// <summary>
        /// Copies one SQL UPDATE per FormatTerminal to the clipboard. The environment-vars terminal
        /// is not a FormatTerminal, so it is never exported. The list is static and gains an entry
        /// in each FormatTerminal constructor, so it may also hold terminals created by other
        /// Config instances.
        /// </summary>
        private void export_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (FormatTerminal f in FormatTerminal.FormatTerminals)
            {
                // Value is still base64, which contains no quote characters, so it fits inside the
                // N'...' literal unchanged; a terminal with Value V and ConfigId 7 yields "UPDATE
                // zydesk_config_entries SET config_value = N'V' WHERE config_key = 7".
                sb.AppendFormat("UPDATE zydesk_config_entries SET config_value = N'{0}' WHERE config_key = {1}", f.Value, (int)f.ConfigId);
                sb.AppendLine();
            }
            Clipboard.SetText(sb.ToString());
            MessageBox.Show("Formatting values exported to clipboard");
        }

        #region EditorEvents
        /// <summary>
        /// Deschide editor cu script-ul de mediu static.
        /// </summary>
        private void EnvironmentVarsTextbox_Click(object sender, EventArgs e)
        {
            // The editor gets no environments because the environment vars are the root of the
            // chain.
            OpenEditor(environment_vars_terminal);
            // Recompiles the whole chain even though the read-only editor cannot change the text.
            SetAllFormatters();
        }

        /// <summary>
        /// Deschide editor cu script-urile de mediu.
        /// </summary>
        private void EnvironmentScriptsTextbox_Click(object sender, EventArgs e)
        {
            // Environment scripts are edited and checked against the environment vars only.
            OpenEditor(environment_scripts_terminal, environment_vars);
            // Every phone-number formatter is compiled against environment_scripts, so all of them
            // are rebuilt to pick up the new instance; recompiling only this one would leave them
            // using the old one.
            SetAllFormatters();
        }

        /// <summary>
        /// Deschide editor cu script-ul pentru numărul de telefon de afișat.
        /// </summary>
        private void GridPhonenumberTextbox_Click(object sender, EventArgs e)
        {
            // The phone-number formatters are leaves of the chain, so after editing only the
            // edited formatter is recompiled. This also happens when the dialog is cancelled or
            // was not opened because another editor is already open.
            OpenEditor(grid_phonenumber_terminal, environment_vars, environment_scripts);
            Initialize(grid_phonenumber_terminal, ref grid_phonenumber, environment_vars, environment_scripts);
        }

        private void ActivePhonenumberTextbox_Click(object sender, EventArgs e)
        {
            OpenEditor(active_phonenumber_terminal, environment_vars, environment_scripts);
            Initialize(active_phonenumber_terminal, ref active_phonenumber, environment_vars, environment_scripts);
        }

        private void OutgoingTextbox_Click(object sender, EventArgs e)
        {
            OpenEditor(outgoing_number_terminal, environment_vars, environment_scripts);
            Initialize(outgoing_number_terminal, ref outgoing_number, environment_vars, environment_scripts);
        }

        private void PhonenumberDBTextbox_Click(object sender, EventArgs e)
        {
            OpenEditor(db_phonenumber_terminal, environment_vars, environment_scripts);
            Initialize(db_phonenumber_terminal, ref db_phonenumber, environment_vars, environment_scripts);
        }
        #endregion EditorEvents

        /// <summary>
        /// Settează valorile inițiale ale formatter-elor pe baza config-ului.
        /// </summary>
        private void SetAllFormatters()
        {
            // Order matters: each call receives formatter fields assigned by earlier calls, so
            // environment_scripts is compiled against the environment_vars built one line above,
            // and the last four against both.
            Initialize(environment_vars_terminal, ref environment_vars);
            Initialize(environment_scripts_terminal, ref environment_scripts, environment_vars);
            Initialize(grid_phonenumber_terminal, ref grid_phonenumber, environment_vars, environment_scripts);
            Initialize(active_phonenumber_terminal, ref active_phonenumber, environment_vars, environment_scripts);
            Initialize(outgoing_number_terminal, ref outgoing_number, environment_vars, environment_scripts);
            Initialize(db_phonenumber_terminal, ref db_phonenumber, environment_vars, environment_scripts);
        }

        /// <summary>
        /// Turns a terminal's stored value into a compiled formatter written through the ref field.
        /// A null or empty value compiles an empty script of zero lines. A value that fails base64
        /// decoding is logged, and dataDecoded stays "", so Split produces a single empty line [""]
        /// instead of zero lines. The colour goes through FormatTerminal.BackColor, which remembers
        /// it when no control exists yet.
        /// </summary>
        private void Initialize(FormatTerminal terminal, ref StringFormatter formatter, params StringFormatter[] envs)
        {
            string[] script = new string[0];

            if (!string.IsNullOrEmpty(terminal.Value))
            {
                string dataDecoded = "";
                try
                {
                    dataDecoded = DecodeFrom64(terminal.Value);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "Initialize1, error: ", ex);
                }
                // Only the full Environment.NewLine sequence separates lines; with "\r\n", the
                // text "a\r\nb" gives ["a", "b"], while a lone "\n" stays inside a line.
                string[] decoded = dataDecoded.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                script = decoded;
            }

            // The envs array is passed to the formatter as its environments; the order given by
            // callers is vars first, then scripts.
            formatter = new StringFormatter(script, envs);
            if (formatter.Compiled)
            {
                terminal.BackColor = SystemColors.Control;
            }
            else
            {
                terminal.BackColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// Same steps as the FormatTerminal overload, but it reads the textbox text directly and
        /// paints the control itself, since an EmptyControl has no stored value.
        /// </summary>
        private void Initialize(FormTerminals<ConfigEndpoint>.EmptyControl<TextBox> terminal, ref StringFormatter formatter, params StringFormatter[] envs)
        {
            string[] script = new string[0];

            if (!string.IsNullOrEmpty(terminal.TypedControl.Text))
            {
                string dataDecoded = "";
                try
                {
                    dataDecoded = DecodeFrom64(terminal.TypedControl.Text);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "Initialize2, error: ", ex);
                }
                string[] decoded = dataDecoded.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                script = decoded;
            }

            formatter = new StringFormatter(script, envs);
            if (formatter.Compiled)
            {
                terminal.TypedControl.BackColor = SystemColors.Control;
            }
            else
            {
                terminal.TypedControl.BackColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// Shows the modal editor for a stored script, unless an editor is already open. The
        /// infocus flag blocks a second editor from opening while this one is showing. On OK the
        /// editor's script is re-encoded and written back to terminal.Value; on Cancel the value is
        /// left unchanged.
        /// </summary>
        private void OpenEditor(FormatTerminal terminal, params StringFormatter[] envs)
        {
            if (!infocus)
            {
                infocus = true;

                StringFormatEditorForm editor = new StringFormatEditorForm();
                string value64 = "";

                try
                {
                    // If Value is null or not valid base64, Convert.FromBase64String throws; the
                    // error is logged, and the editor opens with an empty script.
                    value64 = DecodeFrom64(terminal.Value);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "OpenEditor1, decode error: ", ex);
                }

                // Environments are set before Script so the editor has the referenced definitions
                // when it receives the text.
                editor.StringFormatEditor.Environments = envs;
                editor.StringFormatEditor.Script = value64;

                DialogResult d = editor.ShowDialog();

                if (d == DialogResult.OK)
                {
                    terminal.Value = EncodeTo64(editor.StringFormatEditor.Script);
                }

                infocus = false;
            }
        }

        /// <summary>
        /// Read-only variant for the generated environment vars: the dialog result is ignored and
        /// nothing is written back.
        /// </summary>
        private void OpenEditor(FormTerminals<ConfigEndpoint>.EmptyControl<TextBox> terminal, params StringFormatter[] envs)
        {
            if (!infocus)
            {
                infocus = true;

                StringFormatEditorForm editor = new StringFormatEditorForm();
                string value64 = "";

                try
                {
                    value64 = DecodeFrom64(terminal.TypedControl.Text);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "OpenEditor2, decode error: ", ex);
                }

                editor.StringFormatEditor.Environments = envs;
                editor.StringFormatEditor.Script = value64;
                editor.StringFormatEditor.ReadOnly = true;

                DialogResult d = editor.ShowDialog();

                infocus = false;
            }
        }

        /// <summary>
        /// Uses ASCII, so any character outside 0-127 is stored as '?'; text must stay ASCII to
        /// survive a round trip.
        /// </summary>
        private string EncodeTo64(string toEncode)
        {
            byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(toEncode);
            string returnValue = Convert.ToBase64String(toEncodeAsBytes);
            return returnValue;
        }

        /// <summary>
        /// Throws FormatException on input that is not valid base64, and ArgumentNullException on
        /// null; every caller catches and logs these.
        /// </summary>
        private string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);
            string returnValue = System.Text.ASCIIEncoding.ASCII.GetString(encodedDataAsBytes);
            return returnValue;
        }

        #region IPhonenumberFormatter
        /// <summary>
        /// Formatează numărul cu ajutorul script-ului configurat.
        /// </summary>
        string IPhonenumberFormatter.PrefixNumber(string number)
        {
            // Uses whichever outgoing formatter was compiled most recently, including one rebuilt
            // after editing.
            return outgoing_number.FormatString(number);
        }
        /// <summary>
        /// Se verifică dacă lungimea numărului tasta se potrivește cu lungimea varibilei @internal_length.
        /// </summary>
        bool IPhonenumberFormatter.IsInternal(string s)
        {
            // With internal_length 3, "123" gives true and "1234" gives false; null and "" always
            // give false, even when internal_length is 0.
            return !string.IsNullOrEmpty(s) && internal_length == s.Length;
        }

        #endregion IPhonenumberFormatter

        /// <summary>
        /// TextBox terminal bound to one string config entry, which adds a remembered background
        /// colour and a click handler to the standard terminal. Its control is created and disposed
        /// by the base class, so state set before the control exists is stored and applied in
        /// ControlInit.
        /// </summary>
        public class FormatTerminal : FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>
        {
            /// <summary>
            /// Shared by all instances and filled only in the constructor; export_Click iterates
            /// it.
            /// </summary>
            internal static List<FormatTerminal> FormatTerminals = new List<FormatTerminal>();

            /// <summary>
            /// Write-only: stores the colour for a later ControlInit and also applies it
            /// immediately when a control already exists.
            /// </summary>
            public Color BackColor { set { backcolor = value; if (HasControl) Control.BackColor = value; } }
            /// <summary>
            /// Stays Transparent until Initialize sets Control or DarkRed.
            /// </summary>
            private Color backcolor = Color.Transparent;
            
            private EventHandler onclick;

            public FormatTerminal(ConfigEndpoint endpointId, ConfigIDs configId, IConfigEntryHandler<string, ConfigIDs> confighandler, EventHandler onclick) : base(endpointId, configId, confighandler)
            {
                this.onclick = onclick;
                FormatTerminals.Add(this);
            }

            protected override void ControlInit(TextBox control)
            {
                base.ControlInit(control);
                // Read-only so that scripts change only through the editor dialog opened by the
                // click handler.
                control.ReadOnly = true;
                control.Click += new EventHandler(onclick);
                control.BackColor = backcolor;
            }
            protected override void ControlDispose(TextBox control)
            {
                // Detaches the handler attached in ControlInit, so the click does not fire twice
                // if the control is recreated.
                control.Click -= onclick;
                base.ControlDispose(control);
            }
        }
    }
}
