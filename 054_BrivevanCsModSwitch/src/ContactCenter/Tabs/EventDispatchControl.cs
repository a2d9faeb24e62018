using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs
{
	/// <summary>
	/// Base control that forwards clicks on its direct child controls to BaseOnClick.
	/// </summary>
	public class EventDispatchControl : UserControl
	{
		/// <summary>
		/// Every instance gets a distinct number from a counter starting at 1. Equality and hashing
		/// use only this number.
		/// </summary>
		private static int s_instancecounter = 1;
		public readonly int InstanceCount = s_instancecounter++;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EventDispatchControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public override bool Equals(object obj)
		{
			// Objects of any other type fall back to reference equality.
			if (obj is EventDispatchControl)
				return InstanceCount == (obj as EventDispatchControl).InstanceCount;
			else
				return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return InstanceCount.GetHashCode();
		}

		#region OnControlAdded
		protected override void OnControlAdded(ControlEventArgs e)
		{
			// Only direct children are hooked; children added to those children are not.
			e.Control.Click +=new EventHandler(Control_Click);
			base.OnControlAdded(e);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			// Unsubscribing works because two delegates to the same method on the same instance
			// compare equal.
			e.Control.Click -=new EventHandler(Control_Click);
			base.OnControlRemoved(e);
		}
		#endregion

		private void Control_Click(object sender, EventArgs e) { BaseOnClick(e); }

		/// <summary>
		/// Override this to react to clicks; the default does nothing.
		/// </summary>
		protected virtual void BaseOnClick(EventArgs e) {}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			//
			// EventDispatchControl
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}
		#endregion
	}
}
