/*
 * A WPF user control that shows a queue name in a text element and in its tooltip, copying the
 * QueueName dependency property into both whenever it changes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Brivevan.Cs.Mod.Switch.AdministerQueues
{
    public partial class QueueControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The change callback is what updates the displayed text, so a value set directly or
        /// through a binding reaches the two text elements.
        /// </summary>
        public static readonly DependencyProperty QueueNameProperty = DependencyProperty.Register(nameof(QueueName), typeof(string), typeof(QueueControl), new PropertyMetadata(QueueNameChanged));

        public QueueControl()
        {
            InitializeComponent();
            // Bindings inside the control resolve against its own properties, not against any
            // DataContext inherited from a parent.
            DataContext = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string QueueName { get { return (string)GetValue(QueueNameProperty); } set { SetValue(QueueNameProperty, value); } } 

        private static void QueueNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is QueueControl queue)
            {
                // A null value leaves both texts showing the previous name instead of clearing
                // them.
                if (e.NewValue != null)
                {
                    queue.QueueNameText.Text = e.NewValue.ToString();
                    queue.QueueNameTextToolTip.Text = e.NewValue.ToString();
                }
            }
        }
    }
}
