using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>
    /// The tone keypad: each key sends its tone on the operator's call through the call center.
    /// </summary>
    public class Dtmf : MdiChildForm
    {
        private readonly Mod.Operator.CallCenter callcenter;
        private readonly TableLayoutPanel keys = new TableLayoutPanel { ColumnCount = 3, RowCount = 4, Dock = DockStyle.Fill };

        public Dtmf(Mod.Operator.CallCenter callcenter)
            : base("Dtmf")
        {
            this.callcenter = callcenter;
            Text = "DTMF";
            foreach (string key in new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "*", "0", "#" })
            {
                Button button = new Button { Text = key, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericSansSerif, 12f) };
                button.Click += (s, e) => callcenter.Dtmf(((Button)s).Text);
                keys.Controls.Add(button);
            }
            panel1.Controls.Add(keys);
            ClientSize = new Size(180, 220);
        }

        /// <summary>Whether the keys can be used: only while tones can be sent.</summary>
        public bool ButtonsEnabled
        {
            get { return keys.Enabled; }
            set { keys.Enabled = value; }
        }
    }
}
