/*
 * A window top-bar user control with two text lines, an icon and close, maximize and minimize
 * buttons. Its properties are plain fields whose setters raise PropertyChanged, so XAML bindings
 * pick up new text, styles, icon and visibilities. The constructor loads the markup, then replaces
 * three default styles with entries from the control's own resources. The button click events only
 * forward subscriptions to the inner buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using Brivevan.Cs.Lib.WpfControls.Properties;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Brivevan.Cs.Lib.WpfControls
{
    /// <summary>
    /// Interaction logic for WindowTopBar.xaml
    /// </summary>
    public partial class WindowTopBar : UserControl, INotifyPropertyChanged
    {
        #region Properties

        private string textOne = "";
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the new value equals
        /// the old one; the other properties here follow the same pattern.
        /// </summary>
        public string TextOne
        {
            get
            {
                return textOne;
            }
            set
            {
                textOne = value;
                OnPropertyChanged("TextOne");
            }
        }


        private string textTwo = "vX.X.X.X";
        /// <summary>
        /// Starts as the text "vX.X.X.X" rather than empty, so that text shows until a caller
        /// assigns a value.
        /// </summary>
        public string TextTwo
        {
            get
            {
                return textTwo;
            }
            set
            {
                textTwo = value;
                OnPropertyChanged("TextTwo");
            }
        }


        private Style topBarStyle = new Style(typeof(Grid));
        /// <summary>
        /// Begins as an empty Style targeting Grid and is replaced in the constructor by the
        /// "TopBarStyle" resource.
        /// </summary>
        public Style TopBarStyle
        {
            get
            {
                return topBarStyle;
            }
            set
            {
                topBarStyle = value;
                OnPropertyChanged("TopBarStyle");
            }
        }


        private Style textOneStyle = new Style(typeof(TextBlock));
        public Style TextOneStyle
        {
            get
            {
                return textOneStyle;
            }
            set
            {
                textOneStyle = value;
                OnPropertyChanged("TextOneStyle");
            }
        }


        private Style textTwoStyle = new Style(typeof(TextBlock));
        public Style TextTwoStyle
        {
            get
            {
                return textTwoStyle;
            }
            set
            {
                textTwoStyle = value;
                OnPropertyChanged("TextTwoStyle");
            }
        }


        /// <summary>
        /// Stays null, so no image is shown, until SetMainIcon runs or a caller assigns an
        /// ImageSource.
        /// </summary>
        private ImageSource icon = null;
        public ImageSource Icon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
                OnPropertyChanged("Icon");
            }
        }


        private Visibility topBarCloseVisible = Visibility.Visible;
        /// <summary>
        /// All four visibility properties start as Visible; a host hides a part by setting Hidden
        /// or Collapsed through these setters.
        /// </summary>
        public Visibility TopBarCloseVisible
        {
            get
            {
                return topBarCloseVisible;
            }
            set
            {
                topBarCloseVisible = value;
                OnPropertyChanged("TopBarCloseVisible");
            }
        }


        private Visibility topBarMinimizeVisible = Visibility.Visible;
        public Visibility TopBarMinimizeVisible
        {
            get
            {
                return topBarMinimizeVisible;
            }
            set
            {
                topBarMinimizeVisible = value;
                OnPropertyChanged("TopBarMinimizeVisible");
            }
        }


        private Visibility topBarIconAreaVisible = Visibility.Visible;
        public Visibility TopBarIconAreaVisible
        {
            get
            {
                return topBarIconAreaVisible;
            }
            set
            {
                topBarIconAreaVisible = value;
                OnPropertyChanged("TopBarIconAreaVisible");
            }
        }

        private Visibility topBarMaximizeVisible = Visibility.Visible;
        public Visibility TopBarMaximizeVisible
        {
            get
            {
                return topBarMaximizeVisible;
            }
            set
            {
                topBarMaximizeVisible = value;
                OnPropertyChanged("TopBarMaximizeVisible");
            }
        }


        /// <summary>
        /// An empty Style with no target type; unlike the three text and bar styles, the
        /// constructor does not replace it.
        /// </summary>
        private  Style  maximizeButtonStyle = new Style();
        public Style MaximizeButtonStyle
        {
            get
            {
                return maximizeButtonStyle;
            }
            set
            {
                maximizeButtonStyle = value;
                OnPropertyChanged("MaximizeButtonStyle");
            }
        }

        public static readonly DependencyProperty MaximizeButtonStyleProperty =
            DependencyProperty.Register(
            "MaximizeButtonStyle", typeof(Style), typeof(WindowTopBar),
            new FrameworkPropertyMetadata(new Style())
            );
        #endregion

        #region Public events


        /// <summary>
        /// The custom accessors attach and detach handlers directly on the named button's Click
        /// event, so no handler list is kept here and each handler receives the button as sender.
        /// </summary>
        public event RoutedEventHandler TopBarCloseButtonClick
        {
            add
            {
                this.TopBarCloseButton.Click += value;
            }
            remove
            {
                this.TopBarCloseButton.Click -= value;
            }
        }

        public event RoutedEventHandler TopBarMaximiseButtonClick
        {
            add
            {
                this.TopBarMaximiseButton.Click += value;
            }
            remove
            {
                this.TopBarMaximiseButton.Click -= value;
            }
        }

        public event RoutedEventHandler TopBarMinimizeButtonClick
        {
            add
            {
                this.TopBarMinimizeButton.Click += value;
            }
            remove
            {
                this.TopBarMinimizeButton.Click -= value;
            }
        }

        #endregion

        #region Constructors

        public WindowTopBar()
        {
            // Must run first: it creates the named buttons used by the event accessors and loads
            // the resources read below.
            InitializeComponent();

            // set styles
            this.TopBarStyle = (Style)this.Resources["TopBarStyle"];
            // The ResourceDictionary indexer returns null for a missing key, so a missing key
            // leaves the style null rather than throwing.
            this.TextOneStyle = (Style)this.Resources["TopBarTextOneStyle"];
            this.TextTwoStyle = (Style)this.Resources["TopBarTextTwoStyle"];
        }
        #endregion

        #region Public methodss

        /// <summary>
        /// Turns the embedded 16-pixel bitmap resource into a WPF image and assigns it to Icon,
        /// which raises PropertyChanged("Icon"). Each call creates a new image.
        /// </summary>
        public void SetMainIcon()
        {
            // get the main icon into the control
            System.Drawing.Bitmap bitmap = Properties.Resources.brivevan_16;
            // GetHicon makes a native icon handle from the bitmap; Int32Rect.Empty converts the
            // whole icon, and default size options keep its own size.
            this.Icon = Imaging.CreateBitmapSourceFromHIcon(
                                            bitmap.GetHicon(),
                                            Int32Rect.Empty,
                                            BitmapSizeOptions.FromEmptyOptions());
            
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check lets setters run safely before anything has subscribed to
        /// PropertyChanged.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
