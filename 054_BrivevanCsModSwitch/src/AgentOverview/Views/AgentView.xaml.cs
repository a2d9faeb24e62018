/*
 * A WPF user control that exposes four boolean dependency properties: SharedBorder,
 * SharedHoverBorder, IsHover and ScrollVisibility. Each defaults to false, binds two-way by
 * default, pushes to its binding source on every change and marks the control for re-render when
 * it changes. Each property's changed callback writes the new value back through its CLR wrapper.
 * Because of this, IsHover changes that arrive through bindings, which call SetValue directly,
 * also pass through the wrapper's logging setter. The constructor loads the XAML-defined content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Brivevan.Cs.Mod.Switch.AgentOverview.Views
{
    /// <summary>
    /// Interaction logic for AgentView.xaml
    /// </summary>
    public partial class AgentView : UserControl
    {
        /// <summary>
        /// A binding to this property without an explicit Mode writes back to its source. The
        /// PropertyChanged trigger makes that write-back happen on every change rather than when
        /// focus is lost.
        /// </summary>
        public static readonly DependencyProperty SharedBorderProperty = DependencyProperty.Register(
             "SharedBorder",
             typeof(bool),
             typeof(AgentView),
             new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, SharedBorderPropertyChanged)
             {
                 BindsTwoWayByDefault = true,
                 DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
             });

        private static void SharedBorderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The property is registered with AgentView as owner, so d is expected to be an
            // AgentView here.
            var control = (AgentView)d;

            // This writes back a value equal to the current effective value. WPF raises no further
            // change callback for an unchanged value, so this does not recurse.
            control.SharedBorder = (bool)e.NewValue;
        }

        public bool SharedBorder
        {
            get => (bool)GetValue(SharedBorderProperty);
            set => SetValue(SharedBorderProperty, value);
        }

        public static readonly DependencyProperty SharedHoverBorderProperty = DependencyProperty.Register(
             "SharedHoverBorder",
             typeof(bool),
             typeof(AgentView),
             new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, SharedHoverBorderPropertyChanged)
             {
                 BindsTwoWayByDefault = true,
                 DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
             });

        private static void SharedHoverBorderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (AgentView)d;

            // This follows the same write-back pattern as SharedBorder.
            control.SharedHoverBorder = (bool)e.NewValue;
        }

        public bool SharedHoverBorder
        {
            get => (bool)GetValue(SharedHoverBorderProperty);
            set => SetValue(SharedHoverBorderProperty, value);
        }

        public static readonly DependencyProperty IsHoverProperty = DependencyProperty.Register(
             "IsHover",
             typeof(bool),
             typeof(AgentView),
             new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, IsHoverPropertyChanged)
             {
                 BindsTwoWayByDefault = true,
                 DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
             });

        private static void IsHoverPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (AgentView)d;

            // This routes changes from bindings and styles through the IsHover setter below, so
            // they are logged too.
            control.IsHover = (bool)e.NewValue;
        }

        public bool IsHover
        {
            get => (bool)GetValue(IsHoverProperty);
            set {
                // Each set made through this wrapper writes the new value to standard output,
                // including sets made by IsHoverPropertyChanged.
                Console.WriteLine($"AgentView: {value}");
                SetValue(IsHoverProperty, value);
            }
        }

        public static readonly DependencyProperty ScrollVisibilityProperty = DependencyProperty.Register(
             "ScrollVisibility",
             typeof(bool),
             typeof(AgentView),
             new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, ScrollVisibilityPropertyChanged)
             {
                 BindsTwoWayByDefault = true,
                 DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
             });

        private static void ScrollVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (AgentView)d;

            control.ScrollVisibility = (bool)e.NewValue;
        }

        public bool ScrollVisibility
        {
            get => (bool)GetValue(ScrollVisibilityProperty);
            set => SetValue(ScrollVisibilityProperty, value);
        }

        public AgentView()
        {
            // This loads the content defined in AgentView.xaml. Named elements from the markup are
            // only available after this call.
            InitializeComponent();
        }
    }
}
