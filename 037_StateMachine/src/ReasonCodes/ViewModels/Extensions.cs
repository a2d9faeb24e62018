/*
 * Declares a bool attached property, MultiSelect, which defaults to false. Its static Set and Get
 * accessors follow the WPF attached property pattern. Because of AffectsRender, changing the value
 * causes the element to render again.
 */
using System.Windows;
using System.Windows.Controls;

namespace StateMachine.ReasonCodes.ViewModels
{
    public class Extensions
    {
        public static readonly DependencyProperty MultiSelectProperty =
                  DependencyProperty.RegisterAttached("MultiSelect",
                  typeof(bool), typeof(Extensions),
                  new FrameworkPropertyMetadata(false,
                  FrameworkPropertyMetadataOptions.AffectsRender));

        public static void SetMultiSelect(UIElement element, bool value)
        {
            element.SetValue(MultiSelectProperty, value);
        }

        public static bool GetMultiSelect(UIElement element)
        {
            return (bool)element.GetValue(MultiSelectProperty);
        }
    }
}
