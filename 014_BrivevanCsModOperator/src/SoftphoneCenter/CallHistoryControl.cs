/*
 * Shows a list of past calls in a details-view ListView inside a tab control. Callers add columns
 * with InitHistoryListView, name the subitem keys for number, caller, title, department and
 * company with SetIds, then add rows with AddHistoryItem. The public list methods are marshalled
 * onto the UI thread with BeginInvoke. The first SubItemDesc of each row gives the item text and
 * an icon. The remaining cells become named subitems, which the hover and double-click handlers
 * look up by the keys from SetIds. Double-clicking raises phoneCall with the row's number, and
 * hovering builds a multi-line tooltip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms.FullTabControl;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class CallHistoryControl : Brivevan.Cs.Lib.Windows.Forms.FullTabControl.TabControl
	{
		private const string logId = "CallHistoryControl";

		private ListView listViewCallHistory;

		/// <summary>
		/// These subitem keys must match the SubItemDesc.name values passed to AddHistoryItem, or
		/// the handlers cannot find a row's fields.
		/// </summary>
		private string phonenumberId = "";
		private string callerId = "";
		private string titleId = "";
		private string departmentId = "";
		private string companyId = "";

		/// <summary>
		/// Holds the text of the current tooltip, which each hover compares against the newly built
		/// text.
		/// </summary>
		private string prevInfo = "";
		private DateTime lastUpdate = DateTime.MinValue;

		private ToolTip tooltip = null;

		private System.ComponentModel.IContainer components = null;

		public CallHistoryControl()
		{
			InitializeComponent();
			listViewCallHistory.ItemMouseHover += new ListViewItemMouseHoverEventHandler(listViewCallHistory_ItemMouseHover);
			listViewCallHistory.DoubleClick += new EventHandler(listViewCallHistory_DoubleClick);

			ImageList imageList = new ImageList();
			imageList.ColorDepth = ColorDepth.Depth16Bit;
			imageList.Images.Add(Brivevan.Cs.Mod.Operator.Properties.Resources.aggregated_available_middle_square);
			imageList.Images.Add(Brivevan.Cs.Mod.Operator.Properties.Resources.aggregated_busy_middle_square);
			// Icons are sized to the list font's height, so they fit the row height the font sets.
			imageList.ImageSize = new System.Drawing.Size(listViewCallHistory.Font.Height, listViewCallHistory.Font.Height);
			listViewCallHistory.SmallImageList = imageList;
			listViewCallHistory.AllowColumnReorder = false;
		}

		public void ClearHistoryList()
		{
			// When called off the UI thread, the call is queued with BeginInvoke and returns at
			// once, so the list may not yet be cleared when this method returns.
			if (InvokeRequired)
			{
				BeginInvoke(new ClearHistoryListDelegate(ClearHistoryList));
			}
			else
			{
				listViewCallHistory.Items.Clear();
			}
		}

		private delegate void ClearHistoryListDelegate();

		public void InitHistoryListView(List<ColumnDesc> columnList)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new InitHistoryListViewDelegate(InitHistoryListView), new object[] { columnList });
			}
			else
			{
				// Columns are appended in list order and existing columns are kept.
				foreach (ColumnDesc columnDesc in columnList)
				{
					listViewCallHistory.Columns.Add(columnDesc.name, columnDesc.width);
				}

				listViewCallHistory.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			}
		}

		private delegate void InitHistoryListViewDelegate(List<ColumnDesc> columnList);

		public void AddHistoryItem(List<SubItemDesc> subitems)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new AddHistoryItemDelegate(AddHistoryItem), new object[] { subitems });
			}
			else
			{
				ListViewItem listViewItem = null;

				List<ListViewItem> listViewItems = new List<ListViewItem>();
				int i = 0;
				foreach (SubItemDesc subItemDesc in subitems)
				{
					// Index 0 supplies the item text and icon. A status of true picks image 0 (the
					// available icon) and false picks image 1 (the busy icon).
					if (i == 0)
					{
						int imageIndex = 0;
						if (!subItemDesc.status)
						{
							imageIndex = 1;
						}
						listViewItem = new ListViewItem(subItemDesc.text, imageIndex);
					}
					else
					{
						// Later cells are added as subitems keyed by name, so the handlers find
						// them through SubItems[id] whatever the column order.
						ListViewItem.ListViewSubItem listViewSubItem = new ListViewItem.ListViewSubItem();
						listViewSubItem.Text = subItemDesc.text;
						listViewSubItem.Name = subItemDesc.name;
						listViewItem.SubItems.Add(listViewSubItem);
					}
					i++;
				}
				listViewItems.Add(listViewItem);

				listViewCallHistory.Items.AddRange(listViewItems.ToArray());
			}
		}

		private delegate void AddHistoryItemDelegate(List<SubItemDesc> subitems);

		public void SetIds(string phonenumberId, string callerId, string titleId, string departmentId, string companyId)
		{
			this.phonenumberId = phonenumberId;
			this.callerId = callerId;
			this.titleId = titleId;
			this.departmentId = departmentId;
			this.companyId = companyId;
		}

		public event EventHandler phoneCall;

		/// <summary>
		/// Reads the number from the focused row's subitem named phonenumberId and passes it to
		/// phoneCall subscribers. The event is copied to a local first, so an unsubscribe between
		/// the check and the call cannot null it.
		/// </summary>
		private void listViewCallHistory_DoubleClick(object sender, EventArgs e)
		{
			string phonenumber = ((ListView)sender).FocusedItem.SubItems[phonenumberId].Text;

			PhoneCallEvent ev = new PhoneCallEvent(phonenumber);
			EventHandler handler = phoneCall;
			if (handler != null)
				handler(sender, ev);
		}

		private void listViewCallHistory_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
			try
			{
				// The text is the caller, then the number if it differs, then title, company and
				// department on separate lines. Once a company is present the separator becomes ",
				// ", so company C and department D give a last line "C, D".
				string nl = "\n";
				string text = e.Item.SubItems[callerId].Text;
				string number = e.Item.SubItems[phonenumberId].Text;
				if (text != number)
					text += nl + number;
				string title = e.Item.SubItems[titleId].Text;
				if (title.Length > 0)
					text += nl + title;
				string company = e.Item.SubItems[companyId].Text;
				if (company.Length > 0)
				{
					text += nl + company;
					nl = ", ";
				}
				string department = e.Item.SubItems[departmentId].Text;
				if (department.Length > 0)
					text += nl + department;

				using (ZyLock l = ZyLock.Lock(prevInfo, "-"))
				{
					// On each change a new ToolTip is built, and the old one is deactivated,
					// cleared and disposed first, so only one tooltip stays attached to the list.
					if (prevInfo != text || DateTime.Now - lastUpdate > TimeSpan.FromSeconds(2))
					{
						prevInfo = text;

						if (tooltip != null)
						{
							tooltip.Active = false;
							tooltip.RemoveAll();
							tooltip.Dispose();
						}
						tooltip = new ToolTip();
						tooltip.AutoPopDelay = 5000;
						tooltip.InitialDelay = 500;
						tooltip.ReshowDelay = 100;
						tooltip.SetToolTip(listViewCallHistory, text);
					}
				}
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(logId, "Tooltip error: ", ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewCallHistory = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listViewCallHistory
			// 
			this.listViewCallHistory.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.listViewCallHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.listViewCallHistory.FullRowSelect = true;
			this.listViewCallHistory.Location = new System.Drawing.Point(0, 0);
			this.listViewCallHistory.MultiSelect = false;
			this.listViewCallHistory.Name = "listViewCallHistory";
			this.listViewCallHistory.Size = new System.Drawing.Size(240, 476);
			this.listViewCallHistory.TabIndex = 0;
			this.listViewCallHistory.UseCompatibleStateImageBehavior = false;
			this.listViewCallHistory.View = System.Windows.Forms.View.Details;
			// 
			// CallHistoryControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.listViewCallHistory);
			this.Name = "CallHistoryControl";
			this.Size = new System.Drawing.Size(241, 485);
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Header text and pixel width for one column, read by InitHistoryListView.
	/// </summary>
	public class ColumnDesc
	{
		public string name;
		public int width;
	}

	/// <summary>
	/// One cell of a history row: name is the subitem key that SetIds refers to, text is displayed,
	/// and status matters only on the first cell, where it picks the icon.
	/// </summary>
	public class SubItemDesc
	{
		public string name;
		public string text;
		public bool status;
	}

	/// <summary>
	/// Event data for phoneCall, carrying the number read from the double-clicked row.
	/// </summary>
	public class PhoneCallEvent : EventArgs
	{
		public readonly string phonenumber;
		public PhoneCallEvent(string phonenumber)
		{
			this.phonenumber = phonenumber;
		}
	}
}
