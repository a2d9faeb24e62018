/*
 * Saves and restores the selected node of a user group tree as a view-family layout item.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;

namespace Brivevan.Cs.Mod.User
{
	public class GroupDisplayLayoutHandler : ILayoutItem, IComparable<ILayoutItem>
	{
		public string LayoutIdentifier => layoutIdentifier;

		public LayoutFamily LayoutFamily => layoutFamily;
		/// <summary>
		/// Reading returns the tree's current selection, but writing only stores the value, which
		/// reaches the tree when Update runs.
		/// </summary>
		public string LayoutParam
		{
			get => groupTree.IDataTree.SelectedNodeIdentifier; set => lastselected = value;
		}

		private string lastselected = "";
		private string layoutIdentifier = "groupdisplaylayout";
		private LayoutFamily layoutFamily = LayoutFamily.VIEW;
		private DataTree<User> groupTree;

		public GroupDisplayLayoutHandler(DataTree<User> groupTree)
		{
			this.groupTree = groupTree;
		}

		public void SetDefaultValues()
		{
		}

		/// <summary>
		/// Orders by layout family first, then by the hash of the runtime type, so two handlers of
		/// the same type compare as equal.
		/// </summary>
		public int CompareTo(ILayoutItem o)
		{
			if (!layoutFamily.Equals(o.LayoutFamily))
			{
				return layoutFamily.CompareTo(o.LayoutFamily);
			}
			return GetType().GetHashCode().CompareTo(o.GetType().GetHashCode());
		}

		public void Update()
		{
			groupTree.IDataTree.SelectedNodeIdentifier = lastselected;
		}
	}
}
