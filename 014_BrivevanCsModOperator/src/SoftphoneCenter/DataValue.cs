/*
 * Base for a displayed value with an anchor alignment and string text, raising ValueChanged to
 * subscribers until Dispose drops them all.
 */
using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public abstract class DataValue
	{
		public abstract AnchorStyles Anchor { get; }
		
		public abstract String Value { get; }

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		public virtual void Dispose()
		{
			ValueChanged = null;
		}
	}
}
