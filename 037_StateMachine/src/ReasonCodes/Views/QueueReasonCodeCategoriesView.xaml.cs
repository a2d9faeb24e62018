/*
 * Shows reason codes grouped as categories in a tree of check boxes, and raises
 * OnSelectedReasonCode after every check-box event. When MultiSelect is off, HasSelected imitates
 * single selection: it remembers the last reason and unchecks it when another is picked, with a
 * separate rule for the default reason in NoReason. Tab presses are caught to step through the
 * categories one by one, and ForceCategorySelect expands, selects and focuses each before Tab may
 * leave the tree. Focus changes on category check boxes swap their border colour.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace StateMachine.ReasonCodes.Views
{
    public partial class QueueReasonCodeCategoriesView : UserControl
    {
        private const int VK_TAB = 0x09;

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        private const uint KEYEVENTF_EXTENDEDKEY = 1;
        private const uint KEYEVENTF_KEYUP = 2;

        /// <summary>
        /// HasSelected reads this flag on every call; when it is true, any number of reasons can
        /// stay checked.
        /// </summary>
        public bool MultiSelect { get; set; } = false;
        /// <summary>
        /// This holds the index of the category reached by Tab, or -1 when Tab navigation is
        /// outside the categories.
        /// </summary>
        private int CurrentCategory { get; set; } = -1;

        /// <summary>
        /// This is the last reason handled by HasSelected in single-select mode, and it is null
        /// before the first click.
        /// </summary>
        ReasonCode lastReason = null;
        /// <summary>
        /// This is the default reason. ForceCategorySelect sets it to the reason it checks when
        /// called with selectFirst, and HasSelected consults it only while lastReason is null.
        /// </summary>
        public ReasonCode NoReason = null;

        public QueueReasonCodeCategoriesView(bool multiSelection)
        {
            this.MultiSelect = multiSelection;
            InitializeComponent();
            IsVisibleChanged += OnVisibilityChanged;
        }

        async void OnVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (IsVisible)
                {
                    ReasonCodeTree?.Focus();
                    await System.Threading.Tasks.Task.Delay(50);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY, 0);
                    keybd_event(VK_TAB, 0, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
                }
            }
            catch { }
        }

        #region HasSelected
        private void HasSelected(object sender, RoutedEventArgs e)
        {
            if (!MultiSelect)
            {
                CheckBox cb = sender as CheckBox;
                ReasonCode selectedReason = cb?.DataContext as ReasonCode;
                if (selectedReason != null)
                {
                    // Clicking the same reason again would uncheck it. Forcing it back to checked
                    // means a single-select choice can only be replaced, never cleared.
                    if (selectedReason == lastReason)
                    {
                        selectedReason.IsChecked = true;
                    }
                    else
                    {
                        // For example, if A is checked and B is clicked, A is unchecked here and B
                        // becomes lastReason below.
                        if (lastReason != null)
                        {
                            if (lastReason.IsChecked)
                            {
                                lastReason.IsChecked = false;
                            }
                        }
                        else if(NoReason != null)
                        {
                            // Before any other reason has been clicked, choosing NoReason keeps it
                            // checked. Choosing anything else unchecks the default, so only the
                            // new reason stays checked.
                            if (selectedReason == NoReason)
                            {
                                selectedReason.IsChecked = true;
                            }
                            else
                            {
                                NoReason.IsChecked = false;
                            }
                        }
                    }
                }

                // This also runs when the sender carries no ReasonCode, which resets lastReason to
                // null.
                lastReason = selectedReason;
            }

            EventHandler handler = OnSelectedReasonCode;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnSelectedReasonCode;
        #endregion
        #region Keydown Events
        private void ReasonCodeKeyDown(object sender, KeyEventArgs e)
        {
            // Example with 3 categories: Tab moves CurrentCategory -1 → 0 → 1 → 2 and consumes the
            // key each time. On the next Tab, 3 - 1 > 2 is false, so it resets to -1 and leaves
            // the key unhandled, and focus moves on out of the tree.
            if (e.Key == Key.Tab)
            {
                try
                {
                    if (this.IsInitialized)
                    {
                        if (ReasonCodeTree.HasItems)
                        {
                            if (CurrentCategory == -1)
                            {
                                // With no categories the key is left alone and Tab behaves
                                // normally.
                                if (CategoryCount > 0)
                                {
                                    CurrentCategory = 0;
                                    ForceCategorySelect(CurrentCategory, false);
                                    e.Handled = true;
                                }
                            }
                            else 
                            {
                                if (CategoryCount - 1 > CurrentCategory)
                                {
                                    CurrentCategory++;
                                    ForceCategorySelect(CurrentCategory, false);
                                    e.Handled = true;
                                }
                                else
                                {
                                    CurrentCategory = -1;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(this.GetType().Name, "ReasonCodeKeyDown error: ", ex);
                }
            }
        }

        public void ForceCategorySelect(int index, bool selectFirst)
        {
            try
            {
                // ContainerFromIndex returns null when the container has not been generated yet,
                // and in that case nothing happens.
                var item = (TreeViewItem)ReasonCodeTree.ItemContainerGenerator.ContainerFromIndex(index);
                if (item != null)
                {
                    item.IsExpanded = true;
                    item.IsSelected = true;
                    if (selectFirst)
                    {
                        // The current item of the category's items view, which starts at its first
                        // child, is checked and becomes the NoReason default.
                        ReasonCode rc = item.Items.CurrentItem as ReasonCode;
                        if (rc != null)
                        {
                            rc.IsChecked = true;
                            NoReason = rc;
                        }
                    }

                    // This walks the item's visual children, expecting Grids that hold Borders
                    // wrapping a ContentPresenter, whose Border children hold the category
                    // CheckBox. Each CheckBox found is focused in turn, so the last one keeps
                    // focus. A child that is not a Grid throws on the cast, and the exception is
                    // logged below.
                    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(item); i++)
                    {

                        Grid child = (Grid)VisualTreeHelper.GetChild(item, i);
                        if (child != null)
                        {
                            foreach (object c in child.Children)
                            {
                                Border border = c as Border;
                                ContentPresenter cp = border?.Child as ContentPresenter;
                                if (cp != null)
                                {
                                    for (int iSub = 0; iSub < VisualTreeHelper.GetChildrenCount(cp); iSub++)
                                    {
                                        DependencyObject dep = VisualTreeHelper.GetChild(cp, iSub);
                                        Border b = dep as Border;
                                        CheckBox cb = b?.Child as CheckBox;
                                        cb?.Focus();
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(this.GetType().Name, "ForceCategorySelect error: ", ex);
            }
        }

        private int CategoryCount
        {
            get
            {
                if (ReasonCodeTree.HasItems)
                {
                    // Only top-level items, which are the categories, are counted.
                    return ReasonCodeTree.Items.Count;
                }
                return 0;
            }
        }

        private void CategoryGotFocus(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            Border border = cb?.Parent as Border;
            if (border != null)
            {
                // A new brush is parsed on every focus change. GotFocus and LostFocus each apply
                // their own fixed colour to the check box's parent Border.
                border.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF044C73");
            }
        }

        private void CategoryLostFocus(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            Border border = cb?.Parent as Border;
            if (border != null)
            {
                border.Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#FF016CA7");
            }
        }

        #endregion
    }
}
