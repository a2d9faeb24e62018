/*
 * A user control that holds a FullTabControl for a CallHistoryControl and a SoftphoneCenter. The
 * constructor creates both controls and sets colors and phone options, but the tabs appear only
 * once Init adds them with labels from an ILanguage. BeforeClose is passed on to the
 * SoftphoneCenter. The properties expose both controls, the tab control, the tab ids and the tab
 * height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.FullTabControl;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class SoftphoneTabs : UserControl
	{
		/// <summary>
		/// Ids the two tabs are added under in Init; they are exposed through HistoryTabId and
		/// PhoneTabId.
		/// </summary>
		private string HISTORY_TAB = "historytab";
		private string PHONE_TAB = "phonetab";

		private CallHistoryControl historyTab;
		private SoftphoneCenter phoneTab;
		private FullTabControl tabControl;

		public string HistoryTabId
		{
			get
			{
				return HISTORY_TAB;
			}
		}

		public string PhoneTabId
		{
			get
			{
				return PHONE_TAB;
			}
		}

		public int TabHeight
		{
			get
			{
				return this.tabControl.TabHeight;
			}
		}

		public SoftphoneCenter SoftphoneCenter
		{
			get
			{
				return phoneTab;
			}
		}
		public CallHistoryControl History
		{
			get
			{
				return historyTab;
			}
		}
		public FullTabControl TabControl
		{
			get
			{
				return tabControl;
			}
		}

		private System.ComponentModel.IContainer components = null;

		public SoftphoneTabs()
		{
			// The designer code runs first, so tabControl exists before its colors are changed
			// below.
			this.InitializeComponent();

			this.historyTab = new CallHistoryControl();

			this.phoneTab = new SoftphoneCenter();

			// These colors replace the ones set in InitializeComponent.
			this.tabControl.TabTopColor = Color.FromArgb(212, 212, 212);
			this.tabControl.TabBottomColor = Color.FromArgb(240, 240, 240);
			this.tabControl.TextColor = Color.Black;
			this.tabControl.OutlineColor = Color.FromArgb(210, 210, 210);
			this.tabControl.TabSelectedColor = Color.WhiteSmoke;

			this.phoneTab.DefaultBack_Color = Color.WhiteSmoke;
			this.phoneTab.DefaultButtonBack_Color = Color.WhiteSmoke;
			this.phoneTab.DefaultFore_Color = Color.Black;
			this.phoneTab.PickBack_Color = Color.Green;
			
			this.phoneTab.EnterAndDial = false;
			this.phoneTab.ShowShortcuts = false;
		}

		/// <summary>
		/// Adds the history tab, then the phone tab, and selects the phone tab so it is shown
		/// first.
		/// </summary>
		public void Init(ILanguage lang)
		{
			this.tabControl.AddTab(HISTORY_TAB, this.historyTab, lang.MissedCalls);
			this.tabControl.AddTab(PHONE_TAB, this.phoneTab, lang.Phone);

			this.tabControl.SelectedControl = this.phoneTab;
		}

		public void BeforeClose()
		{
			this.phoneTab.BeforeClose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl = new FullTabControl();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tabControl.Location = new Point(0, 0);
			this.tabControl.Margin = new Padding(0);
			this.tabControl.Name = "tabControl";
			this.tabControl.OutlineColor = Color.Black;
			this.tabControl.Selected = null;
			this.tabControl.SelectedControl = null;
			this.tabControl.SelectedTextColor = Color.Black;
			this.tabControl.Size = new Size(400, 400);
			this.tabControl.TabBottomColor = Color.White;
			this.tabControl.TabCornerRadius = 3;
			this.tabControl.TabHeight = 28;
			this.tabControl.TabIndex = 0;
			this.tabControl.TabSelectedColor = Color.White;
			this.tabControl.TabTopColor = Color.Black;
			this.tabControl.TextColor = Color.White;
			// 
			// SoftphoneTabs
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.tabControl);
			this.Name = "SoftphoneTabs";
			this.Size = new Size(400, 400);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Supplies the tab labels: MissedCalls for the history tab and Phone for the phone tab.
		/// </summary>
		public interface ILanguage
		{
			string MissedCalls
			{
				get;
			}

			string Phone
			{
				get;
			}
		}
	}
}
