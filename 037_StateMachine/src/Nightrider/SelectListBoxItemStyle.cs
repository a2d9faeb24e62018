using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace StateMachine.Nightrider
{
    /// <summary>
    /// Item container style for the reason-code lists: an item is selected as soon as the keyboard
    /// focus is inside it, so tabbing onto its check box or radio button selects the row.
    /// </summary>
    public class SelectListBoxItemStyle : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            Style style = new Style(typeof(ListBoxItem));
            Trigger trigger = new Trigger { Property = UIElement.IsKeyboardFocusWithinProperty, Value = true };
            trigger.Setters.Add(new Setter(ListBoxItem.IsSelectedProperty, true));
            style.Triggers.Add(trigger);
            return style;
        }
    }
}
