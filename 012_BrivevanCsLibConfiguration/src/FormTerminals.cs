/*
 * Builds Windows Forms controls that edit configuration values and keeps each control and its
 * stored value in step. Each terminal class holds a value through a base terminal class and
 * creates its control only on the first read of Control, using Activator or an override, and then
 * ControlInit. ControlInit copies the value into the control and subscribes to the control's
 * change event. Two handlers per class mirror changes in both directions, with an issetting flag
 * stopping the echo. DisposeControl unhooks and disposes the control and clears the field, so the
 * next Control read builds a new one. Concrete subclasses choose the control type and, for
 * string-backed entries, the conversion to and from text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// U is the endpoint id type shared by every nested terminal class, so one closed
    /// FormTerminals&lt;U&gt; groups all controls that report the same kind of endpoint id.
    /// </summary>
    public static class FormTerminals<U>
    {
        #region interface IConfigControl
        /// <summary>
        /// This is the only contract the terminal classes use to read and write a control's value,
        /// besides members of Control itself; each nested control type maps it onto an existing
        /// WinForms property and event.
        /// </summary>
        public interface IConfigControl<TValue>
        {
            TValue Value { get; set; }
            /// <summary>
            /// Implementations forward this to an existing control event such as TextChanged,
            /// CheckedChanged, SelectedIndexChanged or ColorChanged, so it fires under that event's
            /// rules, for example on every keystroke in a text box.
            /// </summary>
            event EventHandler ValueChanged;
        }
        #endregion
        #region empty control class

        //classes for manual Control creation 

        public class EmptyControl<C> : IFormTerminal<U>
            where C : Control
        {
            /// <summary>
            /// Only stores the flag; it is virtual so a subclass can compute it instead.
            /// </summary>
            public virtual Boolean HasDefaultSettings
            {
                set { hasvirtualsettings = value; }
                get { return hasvirtualsettings; }
            }

            public Boolean HasControl
            {
                get { return control != null; }
            }
            /// <summary>
            /// Goes through the virtual ControlGet, so an override can return a different instance,
            /// while HasControl and TypedControl still look at the stored field.
            /// </summary>
            public Control Control
            {
                get { return (Control)ControlGet(); }
            }
            public U EndpointId
            {
                get { return endpointId; }
            }
            public C TypedControl
            {
                get { return control; }
            }
            public String Desc
            {
                set { desc = value; }
                get { return desc; }
            }
            public String Group
            {
                set { group = value; }
                get { return group; }
            }
            /// <summary>
            /// Returns true here, so DisposeControl never disposes anything unless a subclass
            /// overrides this to return false; the passed-in control stays the caller's to dispose.
            /// </summary>
            protected virtual Boolean DisposeCancel
            {
                get { return true; }
            }
            private String desc = "";
            private String group = "";
            private Boolean hasvirtualsettings;
            private C control;
            private U endpointId;
            /// <summary>
            /// Wraps a control the caller has already built; no value is bound and no change events
            /// are hooked, unlike the classes below.
            /// </summary>
            public EmptyControl(U endpointId, C control)
            {
                this.endpointId = endpointId;
                this.control = control;
            }
            /// <summary>
            /// Unlike the other DisposeControl methods, this does not clear the field, so
            /// HasControl stays true after a dispose.
            /// </summary>
            public void DisposeControl()
            {
                if (control != null && DisposeCancel == false)
                    ControlDispose(control);
            }
            protected virtual C ControlGet()
            {
                return control;
            }
            /// <summary>
            /// Empty hook; an override that also sets DisposeCancel to false decides how the
            /// wrapped control is released.
            /// </summary>
            protected virtual void ControlDispose(C control)
            {
            }
        }
        /// <summary>
        /// Stores a KeyActionCollection as a string entry and also acts as a shortcut terminal for
        /// ShortcutRegistry.
        /// </summary>
        public class ShortcutBox<V> : StringControl<KeyActionCollection,V,ShortcutBox<V>.ShortcutControl>,
            ShortcutRegistry.IShortcutTerminal
        {
            /// <summary>
            /// Consulted just before validation, to tell whether the user is heading for the cancel
            /// action.
            /// </summary>
            private ConfiguratorControl configurator;
            public ShortcutBox(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler, ConfiguratorControl configurator)
                : base(endpointId, configId, confighandler)
            {
                this.configurator = configurator;
                // Registration happens in the constructor, so the registry knows this terminal
                // even if its control is never created.
                ShortcutRegistry.RegisterShortcutTerminal(this);
            }
            /// <summary>
            /// Replaces the Activator default because ShortcutControl needs the id, description and
            /// global flag; these are read only here, so changing Id, Desc or IsGlobalShortcut
            /// after the first Control read does not reach the existing control. The base
            /// ControlInit still runs afterwards from the Control getter.
            /// </summary>
            protected override ShortcutControl ControlCreate()
            {
                ShortcutControl control = new ShortcutControl(Id, Desc, IsGlobalShortcut);
                control.ValidationRequired += control_Leave;
                control.BeforeValidationRequired += control_BeforeValidationRequired;
                return control;
            }
            /// <summary>
            /// Setting Abort when the configurator's cancel control has focus lets the control skip
            /// validation when the edit is about to be discarded.
            /// </summary>
            private void control_BeforeValidationRequired(ShortcutControl.AbortValidation abortValidation)
            {
                if (configurator.CancelFocused == true)
                {
                    abortValidation.Abort = true;
                }
            }
            /// <summary>
            /// Hooked to ValidationRequired rather than a Leave event; each time the control asks
            /// for validation the registry is told this terminal's shortcut may have changed.
            /// </summary>
            private void control_Leave(Object sender, EventArgs e)
            {
                ShortcutRegistry.ShortcutUpdated(this);
            }
            protected override String ToString(KeyActionCollection t)
            {
                // Conversion in both directions is left to KeyActionCollection's own string form.
                return KeyActionCollection.ToStringRepresentation(t);
            }
            protected override KeyActionCollection FromString(String s)
            {
                // Parsing needs the terminal's Id, Desc and global flag as well as the text, so
                // those should be set before the stored value is loaded.
                return KeyActionCollection.ParseFromString(Id, Desc, s, IsGlobalShortcut);
            }
            #region IShortcutTerminal implementation
            String ShortcutRegistry.IShortcutTerminal.Id
            {
                // The registry identifies the terminal by the configuration id's text, not by the
                // Id property.
                get { return ConfigId.ToString(); }
            }
            String ShortcutRegistry.IShortcutTerminal.Shortcut
            {
                // Yields null when no shortcut value is set, instead of an empty string.
                get { return Value == null ? null : Value.ToString(); }
            }
            String ShortcutRegistry.IShortcutTerminal.Text
            {
                get { return Desc; }
            }
            Boolean ShortcutRegistry.IShortcutTerminal.IsPreLayoutShortcut
            {
                get { return IsPreLayoutShortcut; }
            }
            #endregion
            /// <summary>
            /// Adds IConfigControl to the library ShortcutControl; the parameterless constructor
            /// satisfies the new() constraint on StringControl even though ControlCreate always
            /// uses the three-argument one.
            /// </summary>
            public class ShortcutControl : Brivevan.Cs.Lib.Configuration.ShortcutControl, IConfigControl<KeyActionCollection>
            {
                public ShortcutControl()
                    : base()
                {
                }
                public ShortcutControl(String id, String desc, Boolean isGlobalShortcut)
                    : base(id, desc, isGlobalShortcut)
                {
                }
            }
        }
        /// <summary>
        /// Edits a file path stored unchanged as a string; the control is a panel holding a text
        /// box and a browse button.
        /// </summary>
        public class FileBox<V> : StringControl<String,V,FileBox<V>.FileControl>
        {
            /// <summary>
            /// Default filter for the file dialog; the constructor always replaces it with the
            /// filter it is given.
            /// </summary>
            private String fileFilter = "dll files (*.dll)|*.dll|All files (*.*)|*.*";
            private String browsebuttontext = String.Empty;
            /// <summary>
            /// Write-only; applied at once if the control exists, otherwise later in ControlInit.
            /// An empty or null text leaves the button's "Browse..." caption.
            /// </summary>
            public String BrowsebuttonText { set {
                browsebuttontext = value;
                if (HasControl && !String.IsNullOrEmpty(browsebuttontext))
                    (Control as FileControl).BrowseButton.Text = browsebuttontext;
            } }
            public FileBox(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler, String fileFilter)
                : base(endpointId, configId, confighandler)
            {
                this.fileFilter = fileFilter;
            }
            /// <summary>
            /// Base init runs first so the stored path is already in the text box before the click
            /// handler and caption are set.
            /// </summary>
            protected override void ControlInit(FileControl control)
            {
                base.ControlInit(control);
                control.BrowseButton.Click += BrowseButton_Click;
                if (!String.IsNullOrEmpty(browsebuttontext))
                    control.BrowseButton.Text = browsebuttontext;
            }
            /// <summary>
            /// The click handler is removed before the base method disposes the panel and its child
            /// controls.
            /// </summary>
            protected override void ControlDispose(FileControl control)
            {
                control.BrowseButton.Click -= BrowseButton_Click;
                base.ControlDispose(control);
            }
            protected override string ToString(String t)
            {
                return t;
            }

            protected override string FromString(String s)
            {
                return s;
            }
            /// <summary>
            /// Chooses the dialog's start folder from the current value: an existing file gives the
            /// part before its last backslash, so C:\tools\a.dll gives C:\tools; an existing
            /// directory is used as is; anything else falls back to c:\. A confirmed choice is
            /// written to the terminal's Value, and the base ValueChanged handler copies it into
            /// the text box; focus then goes back to the panel.
            /// </summary>
            private void BrowseButton_Click(Object sender, EventArgs e)
            {
                OpenFileDialog openfiledlg = new OpenFileDialog();
                if (System.IO.File.Exists(Value))
                    openfiledlg.InitialDirectory = Value.Substring(0, Value.LastIndexOf("\\"));
                else if (System.IO.Directory.Exists(Value))
                    openfiledlg.InitialDirectory = Value;
                else
                    openfiledlg.InitialDirectory = "c:\\";
                openfiledlg.Filter = fileFilter;
                openfiledlg.FilterIndex = 1;
                openfiledlg.RestoreDirectory = true;
                // With CheckFileExists and Multiselect false, the dialog only returns a single
                // existing file.
                openfiledlg.CheckFileExists = true;
                openfiledlg.Multiselect = false;
                if (openfiledlg.ShowDialog() == DialogResult.OK)
                {
                    Value = openfiledlg.FileName;
                }
                TControl.Focus();
            }
            /// <summary>
            /// Panel that exposes its text box text as the value; every edit to the text raises
            /// ValueChanged.
            /// </summary>
            public class FileControl : Panel, IConfigControl<String>
            {
                private System.Windows.Forms.TextBox textbox;
                private Button browseButton;
                public System.Windows.Forms.TextBox TextBox { get { return textbox; } }
                public Button BrowseButton { get { return browseButton; } }
                #region IConfigControl implementation
                public String Value
                {
                    set { textbox.Text = value; }
                    get { return textbox.Text; }
                }
                /// <summary>
                /// Handlers are attached straight to the text box's TextChanged, so the sender they
                /// receive is the text box, not the panel.
                /// </summary>
                public event EventHandler ValueChanged
                {
                    add { textbox.TextChanged += value; }
                    remove { textbox.TextChanged -= value; }
                }
                #endregion
                /// <summary>
                /// Text box at x 0 and 140 wide, button at x 150; the panel is as wide as the
                /// button's right edge and as tall as the button. The anchors let the text box grow
                /// with the panel while the button stays at the right edge.
                /// </summary>
                public FileControl()
                {
                    textbox = new System.Windows.Forms.TextBox();
                    browseButton = new Button();
                    textbox.Location = new Point(0, 0);
                    textbox.Width = 140;
                    browseButton.Text = "Browse...";
                    browseButton.Location = new Point(150, 0);
                    Controls.Add(textbox);
                    Controls.Add(browseButton);
                    Size = new Size(browseButton.Right, browseButton.Height);
                    textbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                }
            }
        }
        /// <summary>
        /// Stores a colour as an Int32 written in decimal; text that does not parse loads as 0.
        /// </summary>
        public class ColorBox<V> : StringControl<Int32,V, ColorBox<V>.ConfigColorDialogControl>
        {
            public ColorBox(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                : base(endpointId, configId, confighandler)
            {
            }
            protected override String ToString(Int32 t)
            {
                return t.ToString();
            }
            protected override Int32 FromString(String s)
            {
                Int32 i;
                if (Int32.TryParse(s, out i))
                    return i;
                return 0;
            }
            /// <summary>
            /// Shows the colour as a 50 by 15 bordered swatch; Value maps straight to the inherited
            /// Int32 Color.
            /// </summary>
            public class ConfigColorDialogControl : ColorDialogControl, IConfigControl<Int32>
            {
                public ConfigColorDialogControl()
                    : base()
                {
                    Size = new System.Drawing.Size(50, 15);
                    BorderStyle = BorderStyle.FixedSingle;
                }
                #region IConfigControl<Int32>
                public Int32 Value
                {
                    get { return Color; }
                    set { Color = value; }
                }
                /// <summary>
                /// Declared new to hide any inherited ValueChanged and forward ColorChanged
                /// instead, so the terminal reacts to colour changes.
                /// </summary>
                public new event EventHandler ValueChanged
                {
                    add { ColorChanged += value; }
                    remove { ColorChanged -= value; }
                }
                #endregion
            }
        }
        /// <summary>
        /// Stores a Boolean as "True" or "False"; any text that Boolean.TryParse rejects loads as
        /// false.
        /// </summary>
        public class CheckBox<V> : StringControl<Boolean, V, CheckBox<V>.ConfigCheckBox>
        {
            public CheckBox(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                : base(endpointId, configId, confighandler)
            {
            }
            /// <summary>
            /// Width is set after the base init, so it holds whatever the base step did; 500 pixels
            /// leaves room for long description text.
            /// </summary>
            protected override void ControlInit(ConfigCheckBox control)
            {
                base.ControlInit(control);
                control.Width = 500;
            }
            protected override Boolean FromString(String s)
            {
                Boolean result;
                if (Boolean.TryParse(s, out result))
                    return result;
                return false;
            }
            protected override String ToString(Boolean value)
            {
                return value.ToString();
            }
            /// <summary>
            /// Value maps to Checked and ValueChanged to CheckedChanged, so every tick or untick
            /// writes through to the terminal.
            /// </summary>
            public class ConfigCheckBox : System.Windows.Forms.CheckBox, IConfigControl<Boolean>
            {
                #region IConfigControl<bool>
                public bool Value
                {
                    get { return Checked; }
                    set { Checked = value; }
                }
                public new event EventHandler ValueChanged
                {
                    add { CheckedChanged += value; }
                    remove { CheckedChanged -= value; }
                }
                #endregion
            }
        }
        /// <summary>
        /// Stores a Decimal as its string form and shows it in a spin box bounded by Max and Min.
        /// </summary>
        public class NumericUpDown<V> : StringControl<Decimal, V, NumericUpDown<V>.ConfigNumericUpDown>
        {
            /// <summary>
            /// Max and Min are read only in ControlInit, so changes after the control exists do not
            /// reach it until it is recreated.
            /// </summary>
            public Int32 Max;
            public Int32 Min;
            public NumericUpDown(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                : base(endpointId, configId, confighandler)
            {
                Max = 100;
                Min = 0;
            }
            /// <summary>
            /// Bounds are set before base init copies Value into the spin box, because the spin box
            /// rejects values outside its range. A stored value below Min is first raised to Min:
            /// with Min 5 and a stored 2, the terminal value becomes 5.
            /// </summary>
            protected override void ControlInit(ConfigNumericUpDown control)
            {
                control.Maximum = Max;
                control.Minimum = Min;
                if (this.Value < Min)
                    this.Value = Min;
                base.ControlInit(control);
            }
            /// <summary>
            /// Text that does not parse loads as 1, not 0 as in the integer classes.
            /// </summary>
            protected override Decimal FromString(String s)
            {
                Decimal d;
                if (Decimal.TryParse(s, out d))
                    return d;
                return 1;
            }
            protected override String ToString(Decimal value)
            {
                return value.ToString();
            }
            /// <summary>
            /// Explicit interface members, because NumericUpDown already has its own Value and
            /// ValueChanged; they map onto those.
            /// </summary>
            public class ConfigNumericUpDown : System.Windows.Forms.NumericUpDown, IConfigControl<Decimal>
            {
                #region IConfigControl<Decimal>
                Decimal IConfigControl<Decimal>.Value { get { return Value; } set { Value = value; } }
                event EventHandler IConfigControl<Decimal>.ValueChanged
                {
                    add { ValueChanged += value; }
                    remove { ValueChanged -= value; }
                }
                #endregion
            }
        }
        /// <summary>
        /// Same Boolean storage as the check box terminal, shown as a radio button.
        /// </summary>
        public class RadioButton<V> : StringControl<Boolean,V, RadioButton<V>.ConfigRadioButton>
        {
            public RadioButton(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                : base(endpointId, configId, confighandler)
            {
            }
            protected override Boolean FromString(String s)
            {
                Boolean result;
                if (Boolean.TryParse(s, out result))
                    return result;
                return false;
            }
            protected override String ToString(Boolean value)
            {
                return value.ToString();
            }
            /// <summary>
            /// Value maps to Checked and ValueChanged to CheckedChanged, so a radio button turned
            /// off by a sibling in the same group also writes false to its terminal.
            /// </summary>
            public class ConfigRadioButton : System.Windows.Forms.RadioButton, IConfigControl<Boolean>
            {
                #region IConfigControl<bool>
                public bool Value
                {
                    get { return Checked; }
                    set { Checked = value; }
                }
                public new event EventHandler ValueChanged
                {
                    add { CheckedChanged += value; }
                    remove { CheckedChanged -= value; }
                }
                #endregion
            }
        }
        /// <summary>
        /// Same binding as StringControl, but for terminals that hold a typed value through
        /// TypeTerminal, so no string conversion methods are involved.
        /// </summary>
        public abstract class TypeControl<T, C> : TypeTerminal<T,U>, IFormTerminal<U>
            where C : Control, IConfigControl<T>, new()
        {
            public string Desc
            {
                set { desc = value; }
                get { return desc; }
            }
            public string Group
            {
                set { group = value; }
                get { return group; }
            }
            // An Enable/Disable option is useful for Values that are not really used (e.g. if a
            // certain option is basically already implied by using a second option)
            public Boolean Enabled
            {
                get
                {
                    return enabled;
                }
                set
                {
                    this.enabled = value;
                    if (HasControl == true)
                        control.Enabled = this.enabled;
                }
            }
            protected bool HasControl { get { return control != null; } }
            /// <summary>
            /// Builds the control on the first read and reuses it until DisposeControl clears it;
            /// creation and init always run together here.
            /// </summary>
            public Control Control
            {
                get
                {
                    if (control == null)
                    {
                        control = ControlCreate();
                        ControlInit(control);
                    }
                    return control;
                }
            }
            protected C TControl
            {
                get
                {
                    return control;
                }
            }
            /// <summary>
            /// False by default, so DisposeControl does dispose; a subclass can override it to keep
            /// the control alive.
            /// </summary>
            protected virtual Boolean DisposeCancel
            {
                get { return false; }
            }
            C control;
            private string desc = string.Empty;
            private string group = string.Empty;
            private Boolean enabled = true;
            /// <summary>
            /// Re-entrancy guard shared by both sync handlers; it is true only while one of them is
            /// copying a value.
            /// </summary>
            private bool issetting;
            /// <summary>
            /// The terminal's own ValueChanged is hooked for the object's whole lifetime,
            /// independent of whether a control exists.
            /// </summary>
            public TypeControl(U endpointId, IConfigEntryHandler<T> confighandler)
                : base(endpointId, confighandler)
            {
                this.ValueChanged += StringControl_ValueChanged;
            }
            /// <summary>
            /// Clearing the field makes HasControl false and lets the next Control read build a
            /// fresh control.
            /// </summary>
            public void DisposeControl()
            {
                if (control != null && DisposeCancel == false)
                {
                    ControlDispose(control);
                    control = null;
                }
            }
            /// <summary>
            /// The new() constraint on C guarantees the parameterless constructor this needs.
            /// </summary>
            protected virtual C ControlCreate()
            {
                return (C)Activator.CreateInstance(typeof(C));
            }
            /// <summary>
            /// The value is copied before the change handler is attached, so the initial assignment
            /// does not write back into the terminal; Enabled is applied last.
            /// </summary>
            protected virtual void ControlInit(C control)
            {
                control.Value = Value;
                control.ValueChanged += control_ValueChanged;
                control.Enabled = enabled;
            }
            /// <summary>
            /// Unhooks before disposing so a change event raised during disposal cannot reach the
            /// terminal.
            /// </summary>
            protected virtual void ControlDispose(C control)
            {
                control.ValueChanged -= control_ValueChanged;
                control.Dispose();
            }
            /// <summary>
            /// Terminal to control: skipped when there is no control yet (ControlInit copies the
            /// value then) or when a sync is already running.
            /// </summary>
            private void StringControl_ValueChanged(Object sender, EventArgs e)
            {
                if (!issetting && control != null)
                {
                    issetting = true;
                    control.Value = Value;
                    issetting = false;
                }
            }
            /// <summary>
            /// Control to terminal. When the user edits the control, this sets issetting and writes
            /// Value; the terminal's ValueChanged then calls StringControl_ValueChanged, which sees
            /// the flag and does not write back.
            /// </summary>
            private void control_ValueChanged(Object sender, EventArgs e)
            {
                if (!issetting)
                {
                    issetting = true;
                    Value = control.Value;
                    issetting = false;
                }
            }
        }
        /// <summary>
        /// Same as the two-argument TypeControl but with a configuration id V, and with creation
        /// and init grouped in an overridable Create_Set_Init.
        /// </summary>
        public abstract class TypeControl<T, V, C> : TypeTerminal<T, U, V>, IFormTerminal<U>
            where C : Control, IConfigControl<T>, new()
        {
            public string Desc
            {
                set { desc = value; }
                get { return desc; }
            }
            public string Group
            {
                set { group = value; }
                get { return group; }
            }
            // An Enable/Disable option is useful for Values that are not really used (e.g. if a
            // certain option is basically already implied by using a second option)
            public Boolean Enabled
            {
                get
                {
                    return enabled;
                }
                set
                {
                    this.enabled = value;
                    if (HasControl == true)
                        control.Enabled = this.enabled;
                }
            }
            protected bool HasControl { get { return control != null; } }
            public Control Control
            {
                get
                {
                    if (control == null)
                    {
                        // Creation and init go through one virtual method, so a subclass can
                        // replace the whole sequence.
                        Create_Set_Init();
                    }
                    return control;
                }
            }
            protected C TControl
            {
                get
                {
                    return control;
                }
            }
            /// <summary>
            /// False by default, so DisposeControl does dispose the control.
            /// </summary>
            protected virtual Boolean DisposeCancel
            {
                get { return false; }
            }
            C control;
            private string desc = string.Empty;
            private string group = string.Empty;
            private Boolean enabled = true;
            /// <summary>
            /// Guard shared by both sync handlers to stop a copy from echoing back.
            /// </summary>
            private bool issetting;
            public TypeControl(U endpointId, V configId, IConfigEntryHandler<T, V> confighandler)
                : base(endpointId, configId, confighandler)
            {
                this.ValueChanged += StringControl_ValueChanged;
            }
            /// <summary>
            /// Clears the field after disposing so the next Control read creates a new control.
            /// </summary>
            public void DisposeControl()
            {
                if (control != null && DisposeCancel == false)
                {
                    ControlDispose(control);
                    control = null;
                }
            }
            /// <summary>
            /// Any override must assign the control field through ControlCreate or the Control
            /// getter keeps calling it.
            /// </summary>
            protected virtual void Create_Set_Init()
            {
                control = ControlCreate();
                ControlInit(control);
            }
            protected virtual C ControlCreate()
            {
                return (C)Activator.CreateInstance(typeof(C));
            }
            /// <summary>
            /// Because the handler is removed before it is added, calling ControlInit again on the
            /// same control still leaves just one subscription.
            /// </summary>
            protected virtual void ControlInit(C control)
            {
                control.Value = Value;
                control.ValueChanged -= control_ValueChanged; // to avoid multiple triggering
                control.ValueChanged += control_ValueChanged;
                control.Enabled = enabled;
            }
            protected virtual void ControlDispose(C control)
            {
                control.ValueChanged -= control_ValueChanged;
                control.Dispose();
            }
            /// <summary>
            /// Skipped when there is no control or a sync is already under way.
            /// </summary>
            private void StringControl_ValueChanged(Object sender, EventArgs e)
            {
                if (!issetting && control != null)
                {
                    issetting = true;
                    control.Value = Value;
                    issetting = false;
                }
            }
            /// <summary>
            /// Sets the flag so the terminal's resulting ValueChanged does not write the same value
            /// back into the control.
            /// </summary>
            private void control_ValueChanged(Object sender, EventArgs e)
            {
                if (!issetting)
                {
                    issetting = true;
                    Value = control.Value;
                    issetting = false;
                }
            }
        }
        /// <summary>
        /// Base for terminals whose entry is stored as a string: the handler works on strings and
        /// each subclass supplies ToString and FromString for its typed value T.
        /// </summary>
        public abstract class StringControl<T,V,C> :
            StringConvertibleTerminal<T,U,V>, IFormTerminal<U>
            where C : Control,IConfigControl<T>, new()
        {
            public string Desc
            {
                set { desc = value; }
                get { return desc; }
            }
            /// <summary>
            /// A separate text id, distinct from the configuration id; ShortcutBox passes it to its
            /// control and to KeyActionCollection parsing.
            /// </summary>
            public String Id
            {
                set { id = value; }
                get { return id; }
            }
            /// <summary>
            /// These two flags are only stored here; ShortcutBox reads them when creating its
            /// control, parsing, and answering the registry.
            /// </summary>
            public Boolean IsGlobalShortcut
            {
                get { return isGlobalShortcut; }
                set { isGlobalShortcut = value; }
            }
            public Boolean IsPreLayoutShortcut
            {
                get { return isPreLayoutShortcut; }
                set { isPreLayoutShortcut = value; }
            }
            public string Group
            {
                set { group = value; }
                get { return group; }
            }
            // An Enable/Disable option is useful for Values that are not really used (e.g. if a
            // certain option is basically already implied by using a second option)
            public Boolean Enabled
            {
                get
                {
                    return enabled;
                }
                set
                {
                    this.enabled = value;
                    if (HasControl == true)
                        control.Enabled = this.enabled;
                }
            }
            protected bool HasControl { get { return control != null; } }
            /// <summary>
            /// Lazy creation: the first read creates and initialises the control, later reads
            /// return the same one until DisposeControl.
            /// </summary>
            public Control Control
            {
                get {
                    if (control == null)
                    {
                        control = ControlCreate();
                        ControlInit(control);    
                    }
                    return control;
                }
            }
            protected C TControl
            {
                get
                {
                    return control;
                }
            }
            /// <summary>
            /// False by default, so DisposeControl disposes and releases the control.
            /// </summary>
            protected virtual Boolean DisposeCancel
            {
                get { return false; }
            }
            private Boolean isGlobalShortcut;
            private Boolean isPreLayoutShortcut;
            C control;
            private string desc = string.Empty;
            private string id = string.Empty;
            private string group = string.Empty;
            private Boolean enabled = true;
            /// <summary>
            /// True only while one sync handler is copying a value.
            /// </summary>
            private bool issetting;
            /// <summary>
            /// Hooks the terminal's own ValueChanged once for the object's lifetime, so later value
            /// changes reach whichever control exists then.
            /// </summary>
            public StringControl(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                : base(endpointId, configId, confighandler)
            {
                this.ValueChanged += StringControl_ValueChanged;
            }
            /// <summary>
            /// Sets the field back to null so a later Control read creates a new control.
            /// </summary>
            public void DisposeControl()
            {
                if (control != null && DisposeCancel == false)
                {
                    ControlDispose(control);
                    control = null;
                }
            }
            /// <summary>
            /// Relies on the new() constraint; ShortcutBox overrides this to use a parameterised
            /// constructor.
            /// </summary>
            protected virtual C ControlCreate()
            {
                return (C)Activator.CreateInstance(typeof(C));
            }
            /// <summary>
            /// Value is copied before the handler is attached so the first assignment does not come
            /// back into the terminal; subclasses that fill lists call this last so the matching
            /// item exists.
            /// </summary>
            protected virtual void ControlInit(C control)
            {
                control.Value = Value;
                control.ValueChanged += control_ValueChanged;
                control.Enabled = enabled;
            }
            /// <summary>
            /// Unhooks before disposing so no late change event reaches the terminal.
            /// </summary>
            protected virtual void ControlDispose(C control)
            {
                control.ValueChanged -= control_ValueChanged;
                control.Dispose();
            }
            /// <summary>
            /// Unlike the TypeControl versions, errors while copying into the control are logged
            /// and the finally block always clears the flag, so later syncs still run.
            /// </summary>
            private void StringControl_ValueChanged(Object sender, EventArgs e)
            {
                if (!issetting && control != null)
                {
                    try
                    {
                        issetting = true;
                        control.Value = Value;
                    }
                    catch(Exception ex)
                    {
                        Log.LogExceptionLowLevel(logId,"StringControl_ValueChanged error: ",ex);
                    }
                    finally
                    {
                        issetting = false;
                    }
                }
            }
            private const String logId = "FormTerminals";
            /// <summary>
            /// Control to terminal; a failure in writing the stored value is logged and the flag is
            /// still reset.
            /// </summary>
            private void control_ValueChanged(Object sender, EventArgs e)
            {
                if (!issetting)
                {
                    try
                    {
                        issetting = true;
                        Value = control.Value;
                    }
                    catch (Exception ex)
                    {
                        Log.LogExceptionLowLevel(logId, "control_ValueChanged error: ", ex);
                    }
                    finally
                    {
                        issetting = false;
                    }
                }
            }
        }
        #region derived common controls
        /// <summary>
        /// Groups terminal classes that show their value as a drop-down list.
        /// </summary>
        public static class ComboBox
        {
            /// <summary>
            /// Combo box whose value is the selected item, cast to TValue; setting the value
            /// selects the item equal to it.
            /// </summary>
            public class ConfigComboBox<TValue> : System.Windows.Forms.ComboBox, IConfigControl<TValue>
            {
                #region IConfigControl<TValue> Members

                public new TValue Value
                {
                    get
                    {
                        return (TValue)SelectedItem;
                    }
                    set
                    {
                        SelectedItem = value;
                    }
                }
                /// <summary>
                /// ValueChanged maps to SelectedIndexChanged, so only a change of selected index
                /// notifies the terminal.
                /// </summary>
                public new event EventHandler ValueChanged
                {
                    add
                    {
                        SelectedIndexChanged += value;
                    }
                    remove
                    {
                        SelectedIndexChanged -= value;
                    }
                }
                #endregion
            }
            /// <summary>
            /// Integer entry picked from a fixed list; the items are kept here so a control created
            /// later can be filled.
            /// </summary>
            public class Int<V> : StringControl<Int32,V,ConfigComboBox<Int32>>
            {
                private List<Int32> initialvalues = new List<Int32>();
                public Int(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                    : base(endpointId, configId, confighandler)
                {
                }
                /// <summary>
                /// DropDownList stops free text entry; items are added before base init so the
                /// stored value can be selected from them.
                /// </summary>
                protected override void ControlInit(ConfigComboBox<Int32> control)
                {
                    // inital setup of control
                    control.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (Int32 t in initialvalues)
                        control.Items.Add(t);
                    base.ControlInit(control);
                }
                /// <summary>
                /// Replaces the kept list and, if the control exists, its items too; clearing the
                /// control's items also clears its selection.
                /// </summary>
                public void SetItems(IEnumerable<Int32> items)
                {
                    initialvalues.Clear();
                    initialvalues.AddRange(items);
                    if (HasControl)
                    {
                        TControl.Items.Clear();
                        foreach (Int32 t in items)
                            TControl.Items.Add(t);
                    }         
                }
                /// <summary>
                /// Text that does not parse loads as 0.
                /// </summary>
                protected override Int32 FromString(string s)
                {
                    Int32 i;
                    if (Int32.TryParse(s, out i))
                        return i;
                    return 0;
                }

                protected override string ToString(Int32 t)
                {
                    return t.ToString();
                }
            }
            /// <summary>
            /// String entry picked from a list, with an optional fixed width.
            /// </summary>
            public class String<V> : StringControl<String,V,ConfigComboBox<String>>
            {
                /// <summary>
                /// 0 means the control keeps its default width; only positive values are applied.
                /// </summary>
                private int controlWidth = 0;
                private List<String> initialvalues = new List<String>();
                public String(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                    : base(endpointId, configId, confighandler)
                {
                }
                protected override void ControlInit(ConfigComboBox<String> control)
                {
                    // inital setup of control
                    control.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (String t in initialvalues)
                        control.Items.Add(t);
                    if (controlWidth > 0)
                        control.Width = controlWidth;
                    base.ControlInit(control);
                }
                /// <summary>
                /// The kept list is replaced in every case; the live control's items only when it
                /// already exists.
                /// </summary>
                public void SetItems(IEnumerable<String> items)
                {
                    initialvalues.Clear();
                    initialvalues.AddRange(items);
                    if(HasControl)
                    {
                        TControl.Items.Clear();
                        foreach (String t in items)
                            TControl.Items.Add(t);
                    }  
                }
                /// <summary>
                /// Stored for later creation and applied at once to an existing control.
                /// </summary>
                public void SetWidth(Int32 width)
                {
                    controlWidth = width;
                    if (HasControl)
                        TControl.Width = width;
                }
                protected override string FromString(string s)
                {
                    return s;
                }

                protected override string ToString(String t)
                {
                    return t;
                }
            }
            /// <summary>
            /// Enum-backed entry shown as EnumItem&lt;T&gt; objects in a drop-down and stored as
            /// the enum value's text.
            /// </summary>
            public class EnumItem<T,V> : StringControl<Brivevan.Cs.Lib.Configuration.EnumItem<T>,V,ConfigComboBox<Brivevan.Cs.Lib.Configuration.EnumItem<T>>>
            {
                List<Brivevan.Cs.Lib.Configuration.EnumItem<T>> initialvalues = new List<EnumItem<T>>();
                public EnumItem(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                    : base(endpointId, configId, confighandler)
                {
                    // Runs in addition to the base handler that the StringControl constructor
                    // hooked.
                    this.ValueChanged += EnumItem_ValueChanged;
                }

                /// <summary>
                /// Selects the new value only when the list contains it, so a value outside the
                /// items leaves the current selection as it is.
                /// </summary>
                private void EnumItem_ValueChanged(object sender, EventArgs e)
                {
                    if(HasControl)
                    {
                        if (TControl.Items.Contains(Value))
                            TControl.SelectedItem = Value;
                    }
                }

                /// <summary>
                /// Items first, then the selection, then base init, which assigns the same value
                /// through control.Value.
                /// </summary>
                protected override void ControlInit(ConfigComboBox<EnumItem<T>> control)
                {
                    // inital setup of control
                    control.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (var t in initialvalues)
                        control.Items.Add(t);
                    control.SelectedItem = Value;
                    base.ControlInit(control);
                }
                public void SetItems(IEnumerable<EnumItem<T>> items)
                {
                    initialvalues.Clear();
                    initialvalues.AddRange(items);
                    if (HasControl)
                    {
                        TControl.Items.Clear();
                        foreach (EnumItem<T> t in items)
                            TControl.Items.Add(t);
                    }
                }
                /// <summary>
                /// When the stored text cannot be loaded, the first listed item becomes the value;
                /// with no items the value is left as it was.
                /// </summary>
                protected override void HandleLoadError(ref EnumItem<T> value)
                {
                    if (initialvalues.Count > 0)
                        value = initialvalues[0];
                }
                /// <summary>
                /// Empty text, or text EnumMap&lt;T&gt; does not report as defined, loads as null;
                /// otherwise the EnumItem for the mapped enum value is returned.
                /// </summary>
                protected override EnumItem<T> FromString(string s)
                {
                    if (!String.IsNullOrEmpty(s))
                        if (EnumMap<T>.IsDefined(s))
                            return EnumItem<T>.Get(EnumMap<T>.Get(s));
                    return null;
                }

                /// <summary>
                /// Stores only the wrapped enum value's text, which FromString looks up again
                /// through EnumMap&lt;T&gt;.
                /// </summary>
                protected override string ToString(EnumItem<T> t)
                {
                    return t.Value.ToString();
                }
            }
            /// <summary>
            /// Drop-down of ListItem&lt;T&gt; entries; FromString is left to subclasses, which must
            /// turn stored text back into an item.
            /// </summary>
            public abstract class ListItem<T,V> : StringControl<Brivevan.Cs.Lib.Windows.Forms.ListItem<T>, V, ConfigComboBox<Brivevan.Cs.Lib.Windows.Forms.ListItem<T>>>
            {
                private List<Brivevan.Cs.Lib.Windows.Forms.ListItem<T>> initialvalues = new List<Brivevan.Cs.Lib.Windows.Forms.ListItem<T>>();
                public ListItem(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler) : base(endpointId, configId, confighandler)
                {
                    
                }
                protected override void ControlInit(ConfigComboBox<Brivevan.Cs.Lib.Windows.Forms.ListItem<T>> control)
                {
                    // inital setup of control
                    control.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (var t in initialvalues)
                        control.Items.Add(t);
                    base.ControlInit(control);
                }
                /// <summary>
                /// Replaces both the kept list and, if the control exists, its items.
                /// </summary>
                public void SetItems(IEnumerable<Brivevan.Cs.Lib.Windows.Forms.ListItem<T>> items)
                {
                    initialvalues.Clear();
                    initialvalues.AddRange(items);
                    if (HasControl)
                    {
                        TControl.Items.Clear();
                        foreach (var t in items)
                            TControl.Items.Add(t);
                    }
                }

                /// <summary>
                /// Adds only to the kept list, so the item reaches the drop-down only when the
                /// control is next created.
                /// </summary>
                public void AddItem(Brivevan.Cs.Lib.Windows.Forms.ListItem<T> item)
                {
                    initialvalues.Add(item);
                }

                /// <summary>
                /// Stores the item's Data as text, or an empty string when the item or its Data is
                /// null.
                /// </summary>
                protected override string ToString(Brivevan.Cs.Lib.Windows.Forms.ListItem<T> t)
                {
                    if (t != null && t.Data != null)
                        return t.Data.ToString();
                    else
                        return string.Empty;
                }
            }
            /// <summary>
            /// Typed drop-down built on TypeControl, so the chosen item is passed to the handler
            /// without conversion to text.
            /// </summary>
            public class Type<T> : TypeControl<T,ConfigComboBox<T>>
            {
                private List<T> initialvalues = new List<T>();
                public Type(U endpointId, IConfigEntryHandler<T> confighandler)
                    : base(endpointId, confighandler)
                {
                }

                protected override void ControlInit(ConfigComboBox<T> control)
                {
                    // inital setup of control
                    control.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (T t in initialvalues)
                        control.Items.Add(t);
                    base.ControlInit(control);
                }
                /// <summary>
                /// Kept for later creation and copied into a live control if one exists.
                /// </summary>
                public void SetItems(IEnumerable<T> items)
                {
                    initialvalues.Clear();
                    initialvalues.AddRange(items);
                    if (HasControl)
                    {
                        TControl.Items.Clear();
                        foreach (T t in items)
                            TControl.Items.Add(t);
                    }
                }
            }

            /// <summary>
            /// Same as Type&lt;T&gt; with a configuration id, built on the three-argument
            /// TypeControl.
            /// </summary>
            public class Type<T,V>: TypeControl<T, V, ConfigComboBox<T>>
            {
                private List<T> initialvalues = new List<T>();
                public Type(U endpointId, V configid, IConfigEntryHandler<T,V> confighandler)
                    : base(endpointId, configid, confighandler)
                {
                }

                protected override void ControlInit(ConfigComboBox<T> control)
                {
                    // inital setup of control
                    control.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (T t in initialvalues)
                        control.Items.Add(t);
                    base.ControlInit(control);
                }
                /// <summary>
                /// Kept for later creation and copied into a live control if one exists.
                /// </summary>
                public void SetItems(IEnumerable<T> items)
                {
                    initialvalues.Clear();
                    initialvalues.AddRange(items);
                    if (HasControl)
                    {
                        TControl.Items.Clear();
                        foreach (T t in items)
                            TControl.Items.Add(t);
                    }
                }
            }

        }
        /// <summary>
        /// Groups terminal classes that show their value in a text box.
        /// </summary>
        public static class TextBox
        {
            /// <summary>
            /// Integer entry typed as free text.
            /// </summary>
            public class Int<V> : StringControl<Int32,V,Int<V>.TextBox>
            {
                public Int(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                    : base(endpointId, configId, confighandler)
                {
                }
                /// <summary>
                /// Stored text that does not parse loads as 0.
                /// </summary>
                protected override Int32 FromString(string s)
                {
                    Int32 i;
                    if (Int32.TryParse(s, out i))
                        return i;
                    return 0;
                }

                protected override string ToString(Int32 t)
                {
                    return t.ToString();
                }
                /// <summary>
                /// Text box that exposes its text as an Int32.
                /// </summary>
                public class TextBox : System.Windows.Forms.TextBox, IConfigControl<Int32>
                {
                    #region IConfigControl<Int32> Members

                    /// <summary>
                    /// Text that is not a whole number reads as 0: typing "1a" writes 0 to the
                    /// terminal, while the flag keeps the box showing "1a".
                    /// </summary>
                    public new Int32 Value
                    {
                        get
                        {
                            Int32 value;
                            if (Int32.TryParse(Text, out value))
                                return value;
                            return 0;
                        }
                        set
                        {
                            Text = value.ToString();
                        }
                    }
                    public new event EventHandler ValueChanged
                    {
                        add
                        {
                            TextChanged += value;
                        }
                        remove
                        {
                            TextChanged -= value;
                        }
                    }
                    #endregion
                }
            }
            /// <summary>
            /// Plain text entry with an optional fixed width; text is stored unchanged.
            /// </summary>
            public class String<V> : StringControl<String,V,String<V>.TextBox>
            {
                /// <summary>
                /// 0 means the default width; only positive values are applied in ControlInit.
                /// </summary>
                private int controlWidth = 0;
                protected override void ControlInit(TextBox control)
                {
                    if (controlWidth > 0)
                        control.Width = controlWidth;
                    base.ControlInit(control);
                }
                /// <summary>
                /// Stored for later creation and applied at once to an existing control.
                /// </summary>
                public void SetWidth(Int32 width)
                {
                    controlWidth = width;
                    if (HasControl)
                        TControl.Width = width;
                }
                public String(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                    : base(endpointId, configId, confighandler)
                {
                }
                protected override string ToString(String t)
                {
                    return t;
                }

                protected override string FromString(string s)
                {
                    return s;
                }
                /// <summary>
                /// A value that fails to load becomes the empty string.
                /// </summary>
                protected override void HandleLoadError(ref string value)
                {
                    value = string.Empty;
                }
                /// <summary>
                /// Value maps to Text and ValueChanged to TextChanged, so each keystroke writes
                /// through to the terminal.
                /// </summary>
                public class TextBox : System.Windows.Forms.TextBox, IConfigControl<String>
                {
                    #region IConfigControl<String>
                    public new String Value
                    {
                        set { Text = value; }
                        get { return Text; }
                    }
                    public new event EventHandler ValueChanged
                    {
                        add { TextChanged += value; }
                        remove { TextChanged -= value; }
                    }
                    #endregion
                }
            }
            /// <summary>
            /// Text entry with masked characters whose stored form is Base64 of the UTF-16 bytes of
            /// the text, a reversible encoding: "ab" gives bytes 61 00 62 00 and is stored as
            /// "YQBiAA==".
            /// </summary>
            public class Password<V> : StringControl<String, V, Password<V>.TextBox>
            {
                public Password(U endpointId, V configId, IConfigEntryHandler<String, V> confighandler)
                    : base(endpointId, configId, confighandler)
                {

                }
                /// <summary>
                /// Masking is switched on after base init has already copied the value into the
                /// box.
                /// </summary>
                protected override void ControlInit(TextBox control)
                {
                    base.ControlInit(control);
                    control.UseSystemPasswordChar = true;
                }
                /// <summary>
                /// Any exception during encoding, such as for a null value, stores an empty string.
                /// </summary>
                protected override String ToString(String t)
                {
                    try
                    {
                        return Convert.ToBase64String(Encoding.Unicode.GetBytes(t));
                    }
                    catch
                    {
                        return "";
                    }
                }
                /// <summary>
                /// Stored text that is not valid Base64 decodes to an empty string instead of
                /// throwing.
                /// </summary>
                protected override String FromString(String s)
                {
                    try
                    {
                        return Encoding.Unicode.GetString(Convert.FromBase64String(s));
                    }
                    catch
                    {
                        return "";
                    }
                }
                /// <summary>
                /// A value that fails to load becomes the empty string.
                /// </summary>
                protected override void HandleLoadError(ref string value)
                {
                    value = string.Empty;
                }
                /// <summary>
                /// Same mapping as the plain string text box; the masking is set by the terminal,
                /// not here.
                /// </summary>
                public class TextBox : System.Windows.Forms.TextBox, IConfigControl<String>
                {
                    #region IConfigControl<String>
                    public new String Value
                    {
                        set { Text = value; }
                        get { return Text; }
                    }
                    public new event EventHandler ValueChanged
                    {
                        add { TextChanged += value; }
                        remove { TextChanged -= value; }
                    }
                    #endregion
                }
            }
        }
        #endregion
        #endregion
    }
}
