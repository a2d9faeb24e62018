using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    /// <summary>
    /// Settings every action control stores besides its own.
    /// </summary>
    public enum ActionUserControlTags
    {
        AllowedCallType,
        AllowedCallOrigin,
        OnlyMatchedCallerLookups
    }

    public enum NumberOriginControlTags
    {
        NumberOriginMatch,
        NumberOriginList
    }

    public enum NumberOriginRegexControlTags
    {
        MatchingRegex
    }

    public enum callerLookupControlTags
    {
        CallerLookupFile
    }

    /// <summary>
    /// Base of the controls that edit one action of a call event.
    /// </summary>
    public class ActionUserControl : ZyBaseUserControl
    {
        public ActionUserControl()
        {
        }

        /// <summary>
        /// Whether the embedded browser can show the page: it needs an engine with HTML5 (version
        /// 9 or later); false where there is no embedded browser.
        /// </summary>
        protected bool ValidateBrowser(string url)
        {
            try
            {
                using (WebBrowser browser = new WebBrowser())
                    return browser.Version.Major >= 9;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// A value with the text a list shows for it.
    /// </summary>
    public class Item<T>
    {
        public T Value { get; }
        public string DisplayText { get; }

        public Item(T value) : this(value, value.ToString())
        {
        }

        public Item(T value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>
    /// A control with one labelled text field per setting, stored under the setting's tag.
    /// </summary>
    public class TextFieldsControl : ActionUserControl
    {
        private readonly Dictionary<string, TextBox> fields = new Dictionary<string, TextBox>();

        protected TextFieldsControl(params object[] tags)
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            foreach (object tag in tags)
            {
                TextBox box = new TextBox { Tag = tag.ToString(), Width = 300 };
                fields[tag.ToString()] = box;
                table.Controls.Add(new Label { Text = tag.ToString(), AutoSize = true });
                table.Controls.Add(box);
            }
            Controls.Add(table);
        }

        public string this[object tag]
        {
            get { return fields.TryGetValue(tag.ToString(), out TextBox box) ? box.Text : ""; }
            set { if (fields.TryGetValue(tag.ToString(), out TextBox box)) box.Text = value ?? ""; }
        }

        /// <summary>
        /// The entries of a field that holds a list, one per line or separated by ';'.
        /// </summary>
        protected string[] List(object tag)
        {
            return this[tag].Split(new[] { '\r', '\n', ';' }, System.StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s != "").ToArray();
        }

        public override Dictionary<string, string> GetData()
        {
            return fields.ToDictionary(f => f.Key, f => f.Value.Text);
        }

        public override void SetData(Dictionary<string, string> parameterKeyValue)
        {
            foreach (KeyValuePair<string, string> pair in parameterKeyValue)
                this[pair.Key] = pair.Value;
        }
    }

    public class BlackListControl : TextFieldsControl
    {
        public BlackListControl() : base(blacklistControlTags.BlackListPhoneNumbers, blacklistControlTags.ExternalBlackListFiles)
        {
        }

        public string[] BlackListPhoneNumberText => List(blacklistControlTags.BlackListPhoneNumbers);
        public string[] ExternalBlackListFilesText => List(blacklistControlTags.ExternalBlackListFiles);
    }

    public class CallerLookupControl : TextFieldsControl
    {
        public CallerLookupControl() : base(callerLookupControlTags.CallerLookupFile)
        {
        }

        public string CallerLookupFileText => this[callerLookupControlTags.CallerLookupFile];
    }

    public class DeviceControl : TextFieldsControl
    {
        public DeviceControl() : base(deviceControlTags.UserID, deviceControlTags.Host, deviceControlTags.Port)
        {
        }
    }

    /// <summary>
    /// The separate call-action log: on or off, its file, its size limit in kB and how many old
    /// files are kept. Read-only when the configuration is not the user's to change.
    /// </summary>
    public class LogControl : TextFieldsControl
    {
        public LogControl(bool externalConfiguration, bool configurable)
            : base(logControlTags.EnableLogging, logControlTags.LogFilePath, logControlTags.MaxLogSize, logControlTags.NumberOfLogFiles)
        {
            this[logControlTags.EnableLogging] = bool.FalseString;
            this[logControlTags.MaxLogSize] = "1024";
            this[logControlTags.NumberOfLogFiles] = "5";
            Enabled = configurable;
        }

        public override bool ValidateContents()
        {
            return bool.TryParse(this[logControlTags.EnableLogging], out _) && int.TryParse(this[logControlTags.MaxLogSize], out int size) && size > 0
                && int.TryParse(this[logControlTags.NumberOfLogFiles], out int files) && files > 0;
        }
    }

    /// <summary>
    /// One number rewriting rule: a match and its replacement.
    /// </summary>
    public class RegexControl : TextFieldsControl
    {
        public RegexControl() : base(regexControlTags.MatchingRegex, regexControlTags.ReplaceRegex)
        {
        }
    }

    public class NumberOriginControl : TextFieldsControl
    {
        public NumberOriginControl() : base(NumberOriginControlTags.NumberOriginMatch, NumberOriginControlTags.NumberOriginList)
        {
            this[NumberOriginControlTags.NumberOriginMatch] = modifiers.NumberOriginManager.PhoneNumberOrigin.InternalOrigin.ToString();
        }
    }

    public class NumberOriginRegexControl : TextFieldsControl
    {
        public NumberOriginRegexControl() : base(NumberOriginRegexControlTags.MatchingRegex)
        {
        }
    }

    /// <summary>
    /// Starts a program: its command line and the common action settings.
    /// </summary>
    public class RunProcessControl : TextFieldsControl
    {
        public RunProcessControl() : base(runProcessControlTags.command, runProcessControlTags.requireConfirmation, runProcessControlTags.confirmMessage,
            ActionUserControlTags.AllowedCallType, ActionUserControlTags.AllowedCallOrigin, ActionUserControlTags.OnlyMatchedCallerLookups)
        {
        }
    }

    public class BalloonControl : TextFieldsControl
    {
        public BalloonControl() : base(balloonControlTags.BalloonMessage,
            ActionUserControlTags.AllowedCallType, ActionUserControlTags.AllowedCallOrigin, ActionUserControlTags.OnlyMatchedCallerLookups)
        {
        }
    }
}
