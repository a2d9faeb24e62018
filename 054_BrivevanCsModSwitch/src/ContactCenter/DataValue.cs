/*
 * Base for a displayed value with an anchor and text; subclasses call OnValueChanged to notify
 * listeners, and Dispose detaches every ValueChanged subscriber.
 */
using System;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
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
