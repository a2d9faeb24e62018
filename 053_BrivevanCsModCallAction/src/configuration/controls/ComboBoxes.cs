using System;
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.modifiers;

namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    /// <summary>
    /// A class that displays a Winforms combobox, and databind the content to the CallTypeDataSource object in a way such that the combobox
    /// can display a string representation of the CallTypeAllowed enumeration
    /// </summary>
    public class CallTypeComboBox: ComboBox
    {
        public CallTypeComboBox() : base()
        {
            // Gives the combo box its own binding context, so the data source fills it even before
            // it is placed on a form.
            this.BindingContext = new BindingContext();
            this.DataSource = new CallTypeDataSource();
            // These strings must match the property names on Item<T>, or the binding fails.
            this.DisplayMember = "DisplayText";
            this.ValueMember = "Value";
        }

        /// <summary>
        /// An interface method that enables the programmer to set a selected value in a combobox using the Strig representation of the enum CallTypeAllowed instead of an object of that enum
        /// </summary>
        public void SetSelectedValue(string s)
        {
            // Enum.Parse is case-sensitive by default and throws for a name that is not in
            // CallTypeAllowed.
            this.SelectedValue = (CallTypeAllowed)Enum.Parse(typeof(CallTypeAllowed), s);
        }
    }

	public class NumberOriginComboBox : ComboBox
	{
		public NumberOriginComboBox()
			: base()
		{
			this.BindingContext = new BindingContext();
			this.DataSource = new NumberOriginDataSource();
			this.DisplayMember = "DisplayText";
			this.ValueMember = "Value";
		}

		public void SetSelectedValue(string s)
		{
			// Throws for a name that is not a PhoneNumberOrigin member. SetData catches this.
			this.SelectedValue = (NumberOriginManager.PhoneNumberOrigin)Enum.Parse(typeof(NumberOriginManager.PhoneNumberOrigin), s);
		}
	}
}
