/*
 * Provides a dialog that lists groups in a checked list box sorted by name and exchanges the
 * checked state as group DNs. Callers fill the list with SetAllGroups, then assign SelectedGroups
 * to tick the matching entries. Reading SelectedGroups yields the DN of each checked group.
 * UsrType pairs a type id with its type name.
 */
namespace Brivevan.Cs.Mod.User
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	using Brivevan.Cs.Lib.Windows.Forms;
	using Brivevan.Cs.Mod.Form;
	using Brivevan.Cs.Lib.Net.Mail;

	public struct UsrType
	{
		public readonly int TypeId;
		public readonly UsrTypeName TypeName;
		public UsrType(int typeId, UsrTypeName typeName)
		{
			this.TypeId = typeId;
			this.TypeName = typeName;
		}
	}

	public class UsrGroupEditor : MdiForm
	{
		/// <summary>
		/// Equality and hashing use only DN, while sorting and display use Name, so two groups with
		/// the same name but different DNs stay distinct.
		/// </summary>
		public class UsrGroup:IComparable<UsrGroup>
		{
			public readonly string DN;
			public readonly string Name;

			public static UsrGroup FromGroup(Group g)
			{
				return new UsrGroup(g.Dn, g.Name);
			}

			public UsrGroup(string dn, string name)
			{
				this.DN = dn;
				this.Name = name;
			}

			#region Equals
			public override bool Equals(object obj)
			{
				return obj is UsrGroup && ((UsrGroup)obj).DN.Equals(DN);
			}
			#endregion

			#region GetHashCode
			public override int GetHashCode()
			{
				return DN.GetHashCode();
			}
			#endregion

			#region ToString
			public override string ToString()
			{
				return Name;
			}
			#endregion

			#region CompareTo
			int IComparable<UsrGroup>.CompareTo(UsrGroup other)
			{
				return Name.CompareTo(other.Name);
			}
			#endregion
		}

		public IEnumerable<string> SelectedGroups
		{
			set
			{
				// Every item is unchecked first, so DNs absent from value end up unchecked; a DN
				// not in the list is ignored.
				for(int i = 0;i < groupcheckedListBox.Items.Count;i++)
				{
					groupcheckedListBox.SetItemChecked(i,false);
				}

				foreach(string dn in value)
				{
					for(int i = 0;i < groupcheckedListBox.Items.Count;i++)
					{
						if ((groupcheckedListBox.Items[i] as UsrGroup).DN.Equals(dn))
						{
							groupcheckedListBox.SetItemChecked(i,true);
						}
					}
				}
			}
			get 
			{
				foreach (Object g in groupcheckedListBox.CheckedItems)
				{
					// The getter is a lazy iterator, so checked items are read when the result is
					// enumerated, not when the property is read.
					yield return (g as UsrGroup).DN;
				}
			}
		}

		public interface Lang
		{
			String Ok	{get;}
			String Cancel	{get;}
			String groups	{get;}
		}
		
		public UsrGroupEditor(Lang langconf)
		{
			InInitializeComponent = true; 
			InitializeComponent();
			InInitializeComponent = false;
			Localize(langconf);
			AlwaysOnTop();
		}

		private void Localize(Lang langconf)
		{
			this.okButton.Text = langconf.Ok;
			this.cancelButton.Text = langconf.Cancel;
			this.Text = langconf.groups;
		}

		public void SetAllGroups(IEnumerable<UsrGroup> groupdns)
		{
			this.groupcheckedListBox.Items.Clear();			
			List<UsrGroup> list = new List<UsrGroup>(groupdns);			
			// Sorting uses UsrGroup's CompareTo, ordering by Name; because the list was cleared
			// first, a second call replaces the entries and loses earlier checks.
			list.Sort();
			foreach(UsrGroup g in list)
			{
				this.groupcheckedListBox.Items.Add(g);
			}		
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.groupcheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(144, 249);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(59, 249);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 14;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// groupcheckedListBox
			// 
			this.groupcheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupcheckedListBox.FormattingEnabled = true;
			this.groupcheckedListBox.Location = new System.Drawing.Point(9, 27);
			this.groupcheckedListBox.Name = "groupcheckedListBox";
			this.groupcheckedListBox.Size = new System.Drawing.Size(209, 199);
			this.groupcheckedListBox.TabIndex = 15;
			// 
			// ZyDeskUsrGroupEditor
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(227, 284);
			this.Controls.Add(this.groupcheckedListBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.DesignablesSizes = new int[] {
        };
			this.MinimumSize = new System.Drawing.Size(175, 185);
			this.Name = "ZyDeskUsrGroupEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Groups";
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.groupcheckedListBox, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#region Components
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.CheckedListBox groupcheckedListBox;		
		#endregion
	}	
}
