using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    /// <summary>
    /// A small user control displaying the name of an outgoing attachment and a button to remove it from the current message.
    /// </summary>
    public partial class ContactCardAttachment : UserControl
    {
        /// <summary>
        /// Raised with the remove button as sender and empty event args; nothing is raised while no
        /// handler is attached.
        /// </summary>
        public EventHandler RemoveAttachment;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ContactCardAttachment()
	    {
		    InitializeComponent();

		    RemoveAttachmentButton.Click += OnRemoveAttachmentClicked;
	    }

        /// <summary>
        /// Forwards the click of the remove button to RemoveAttachment.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRemoveAttachmentClicked(object sender, EventArgs e)
        {
            // The null check keeps a click with no subscriber from throwing.
            if (RemoveAttachment != null)
            {
                RemoveAttachment(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Set a new attachment name and place the remove attachment button right after it.
        /// </summary>
        /// <param name="name">The name to display.</param>
        public void SetAttachmentName(string name)
	    {
		    AttachmentName.Text = name;
		    // Widens the control to fit the new text, e.g. label 102 + button 25 + 10 of padding
		    // gives 137; the height is kept.
		    Size = new System.Drawing.Size(AttachmentName.Width + RemoveAttachmentButton.Width + 10, Height);
		    // Places the button 5 pixels after the label's end, e.g. 3 + 102 + 5 = 110.
		    RemoveAttachmentButton.Location = new Point((AttachmentName.Location.X + AttachmentName.Width) + 5, RemoveAttachmentButton.Location.Y);
	    }
    }
}
