using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A status label that any thread may write to: the text is set on the label's own thread.
    /// </summary>
    public class LabelWrapper
    {
        private readonly Label label;

        public LabelWrapper(Label label)
        {
            this.label = label;
        }

        public Label Label
        {
            get { return label; }
        }

        public string Text
        {
            get { return label.Text; }
            set
            {
                if (label.InvokeRequired)
                    label.BeginInvoke(new MethodInvoker(() => label.Text = value));
                else
                    label.Text = value;
            }
        }

        public int Width
        {
            get { return label.Width; }
        }

        public Point Location
        {
            get { return label.Location; }
            set { label.Location = value; }
        }
    }
}
