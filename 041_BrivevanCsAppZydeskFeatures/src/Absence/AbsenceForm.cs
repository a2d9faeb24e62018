/*
 * A modal dialog that asks for an absence's subject and start and end, laid out with fixed pixel
 * positions in the constructor. The OK and Cancel buttons carry a DialogResult, so pressing either
 * closes the dialog and ShowDialog returns that result. The caller reads Subject, From and To only
 * after OK. The form does not check the values itself: an empty subject or a reversed period
 * reaches AbsenceCreator.Create, which repairs only the period.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Absence
{
    /// <summary>
    /// Asks for an absence's subject and period; it opens with the quick absence's values.
    /// </summary>
    public class AbsenceForm : Form
    {
        private readonly TextBox subject = new TextBox();
        private readonly DateTimePicker from = new DateTimePicker();
        private readonly DateTimePicker to = new DateTimePicker();

        /// <summary>
        /// forWhom is shown after the translated "Absence for" label; the three defaults prefill
        /// the fields.
        /// </summary>
        public AbsenceForm(LanguageConfig langconf, string forWhom, string defaultSubject, DateTime defaultFrom, DateTime defaultTo)
        {
            Text = langconf.EntryString(LanguageIdentifiers.absence_create, "Create absence");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // Every Location and Size below is an absolute pixel position within this 340 by 190
            // client area, so a change to one control's size may need the others moved.
            ClientSize = new Size(340, 190);

            Label user = new Label { Text = langconf.EntryString(LanguageIdentifiers.absence_for, "Absence for") + " " + forWhom, Location = new Point(10, 10), Size = new Size(320, 18) };
            Label subjectLabel = new Label { Text = langconf.EntryString(LanguageIdentifiers.absence_subject, "Subject"), Location = new Point(10, 40), Size = new Size(90, 18) };
            subject.Location = new Point(100, 38);
            subject.Size = new Size(230, 20);
            subject.Text = defaultSubject;

            Label fromLabel = new Label { Text = langconf.EntryString(LanguageIdentifiers.absence_from, "From"), Location = new Point(10, 72), Size = new Size(90, 18) };
            from.Location = new Point(100, 70);
            from.Size = new Size(230, 20);
            from.Format = DateTimePickerFormat.Custom;
            // The custom format shows date, hours and minutes, so the user edits the time to the
            // minute.
            from.CustomFormat = "yyyy-MM-dd HH:mm";
            from.Value = defaultFrom;

            Label toLabel = new Label { Text = langconf.EntryString(LanguageIdentifiers.absence_create_time_to, "To"), Location = new Point(10, 104), Size = new Size(90, 18) };
            to.Location = new Point(100, 102);
            to.Size = new Size(230, 20);
            to.Format = DateTimePickerFormat.Custom;
            to.CustomFormat = "yyyy-MM-dd HH:mm";
            to.Value = defaultTo;

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(170, 150), Size = new Size(75, 26) };
            Button cancel = new Button { Text = langconf.EntryString(LanguageIdentifiers.absence_cancel, "Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(255, 150), Size = new Size(75, 26) };
            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.AddRange(new Control[] { user, subjectLabel, subject, fromLabel, from, toLabel, to, ok, cancel });
        }

        /// <summary>
        /// Trimmed, so a subject of only spaces comes back empty.
        /// </summary>
        public string Subject { get { return subject.Text.Trim(); } }
        /// <summary>
        /// From and To are returned as picked; To may be earlier than From.
        /// </summary>
        public DateTime From { get { return from.Value; } }
        public DateTime To { get { return to.Value; } }
    }
}
