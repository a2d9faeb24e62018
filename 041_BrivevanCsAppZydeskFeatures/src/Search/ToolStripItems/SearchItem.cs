/*
 * Provides a menu item for a search option that toggles its check on click. The item carries its
 * SearchIdentifiers value in Tag, so the change handler attached to CheckedChanged can read which
 * option it belongs to.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Search.ToolStripItems {
	class SearchItem:ToolStripItemProvider {

		protected SearchIdentifiers searchID;
		protected string text;
		EventHandler checkedHandler;

		public SearchItem (string itemid, string logicalGroup,SearchIdentifiers searchID, string text, EventHandler changedHandler) : base (itemid, logicalGroup) {
			this.searchID = searchID;
			this.text = text;
			this.checkedHandler = changedHandler;
		}

		public override ExtendedToolStripMenuItem ToToolStripMenuItem () {
			ExtendedToolStripMenuItem item = base.ToToolStripMenuItem ();
			item.Tag = searchID;
			item.Text = text;
			item.CheckedChanged += checkedHandler;
			item.CheckOnClick = true;
			return item;
		}

	}
}
