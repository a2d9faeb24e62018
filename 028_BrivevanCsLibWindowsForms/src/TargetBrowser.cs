using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A small dialog asking for one target: the caption in the header, a chooser, and OK (and
    /// Cancel when a caption is given for it).
    /// </summary>
    public class TargetDialog : MdiForm
    {
        protected TargetDialog(Control chooser, string caption, string ok, string cancel)
        {
            Text = caption;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            UseShortCuts = false;
            BackColor = Color.White;
            Size = new Size(300, chooser is ListBox ? 260 : 110);
            int inset = BorderWidth + 8;
            Button okButton = new Button { Text = ok, DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            okButton.Location = new Point(Width - inset - 2 * (okButton.Width + 4), Height - inset - okButton.Height);
            Controls.Add(okButton);
            AcceptButton = okButton;
            if (cancel != null)
            {
                Button cancelButton = new Button { Text = cancel, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                cancelButton.Location = new Point(okButton.Right + 4, okButton.Top);
                Controls.Add(cancelButton);
                CancelButton = cancelButton;
            }
            chooser.SetBounds(inset, inset + HeaderHeight, Width - 2 * inset, okButton.Top - 8 - inset - HeaderHeight);
            chooser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(chooser);
            ActiveControl = chooser;
        }
    }

    /// <summary>
    /// Picks one of targets, or takes a typed text (TypedTarget) that matches none of them.
    /// </summary>
    public class TargetBrowser<T> : TargetDialog where T : class
    {
        private readonly ComboBox box;

        public TargetBrowser(IEnumerable<T> targets, string caption, string ok, string cancel)
            : this(targets, null, caption, ok, cancel)
        {
        }

        public TargetBrowser(IEnumerable<T> targets, T selected, string caption, string ok, string cancel)
            : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown }, targets, selected, caption, ok, cancel)
        {
        }

        private TargetBrowser(ComboBox box, IEnumerable<T> targets, T selected, string caption, string ok, string cancel)
            : base(box, caption, ok, cancel)
        {
            this.box = box;
            foreach (T target in targets)
                box.Items.Add(target);
            // The selected target may be another object with the same caption.
            if (selected != null)
                box.SelectedIndex = box.FindStringExact(selected.ToString());
            else if (box.Items.Count > 0)
                box.SelectedIndex = 0;
        }

        public T Target
        {
            get { return box.SelectedItem as T; }
        }

        public string TypedTarget
        {
            get { return box.SelectedItem == null ? box.Text : ""; }
        }
    }

    /// <summary>
    /// Picks one of targets from a list; a double click picks and closes.
    /// </summary>
    public class TargetListBrowser<T> : TargetDialog where T : class
    {
        private readonly ListBox list;

        public TargetListBrowser(IEnumerable<T> targets, T selected, string caption, string ok, string cancel)
            : this(new ListBox { IntegralHeight = false }, targets, selected, caption, ok, cancel)
        {
        }

        private TargetListBrowser(ListBox list, IEnumerable<T> targets, T selected, string caption, string ok, string cancel)
            : base(list, caption, ok, cancel)
        {
            this.list = list;
            foreach (T target in targets)
                list.Items.Add(target);
            list.SelectedIndex = selected != null ? list.FindStringExact(selected.ToString()) : list.Items.Count > 0 ? 0 : -1;
            list.DoubleClick += (s, e) =>
            {
                if (list.SelectedItem != null)
                    DialogResult = DialogResult.OK;
            };
        }

        public T Target
        {
            get { return list.SelectedItem as T; }
        }
    }

    /// <summary>
    /// Asks for a typed target, for example a phone number.
    /// </summary>
    public class TextboxTargetBrowser : TargetDialog
    {
        private readonly TextBox box;

        public TextboxTargetBrowser(string caption, string ok)
            : this(new TextBox(), caption, ok)
        {
        }

        private TextboxTargetBrowser(TextBox box, string caption, string ok)
            : base(box, caption, ok, null)
        {
            this.box = box;
        }

        public string TypedTarget
        {
            get { return box.Text; }
        }
    }
}
