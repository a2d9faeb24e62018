/*
 * A WPF control for one transfer channel that exposes a two-way bindable IsSelected flag and tells
 * its TransferChannelModel data context when an animation has completed. Changes made through
 * bindings reach the IsSelected setter through the change callback, so they are written to the
 * console.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Switch.NewTransferWindow.Models;

namespace Brivevan.Cs.Mod.Switch.NewTransferWindow.Views
{
	public partial class TransferChannelView : UserControl
	{
		public TransferChannelView()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// The default is false. Bindings are two-way unless stated otherwise and update their
        /// source on every change. AffectsRender makes each change redraw the control.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(TransferChannelView),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, new PropertyChangedCallback(IsSelectedPropertyChanged)) { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// Copies the new value back through the setter. Setting the value it already holds raises
        /// no further change, so the callback does not loop.
        /// </summary>
        private static void IsSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TransferChannelView channelView = (TransferChannelView)d;
            channelView.IsSelected = (bool)e.NewValue;
        }

        public bool IsSelected
        {
            get
            {
                return (bool)GetValue(IsSelectedProperty);
            }
            set
            {
                Console.WriteLine($"Selected: {value}");
                SetValue(IsSelectedProperty, value);
            }
        }

        /// <summary>
        /// Does nothing when the data context is not a TransferChannelModel, for example while it
        /// is still null.
        /// </summary>
        private void AnimationCompleted(object sender, EventArgs e)
        {
            if (this.DataContext is TransferChannelModel model)
            {
                model.AnimationEnded();
            }
        }
    }
}
