/*
 * User control that lists message strings, lets the user narrow them with a search box, and hands
 * the chosen text to InsertMessage subscribers. The constructor attaches a TextSearchFilter to the
 * search box over an empty default view. Setting Messages swaps in the default view of the new
 * array and points the filter at it. Double-click, the send button, the Insert menu item and
 * Alt+1..9 insert a message after GetMessage strips its prefix. Ctrl+C/X/Insert and the Copy menu
 * item copy the full item text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Brivevan.Cs.Lib.WpfControls
{
    public partial class StandardMessageControl : UserControl
    {
        private ICollectionView view;
        private string[] source = new string[0];

        private TextSearchFilter filter;
        private string messageSeparator;

        public event StandardMeesageEventHandler InsertMessage;

        /// <summary>
        /// There is no getter. Each set replaces the list's items and re-attaches the filter, so
        /// the current search text applies to the new items at once.
        /// </summary>
        public string[] Messages
        {
            set
            {
                source = value;

                // GetDefaultView returns the view WPF keeps for this array instance, so other
                // bindings to the same array share its filter and sort.
                view = CollectionViewSource.GetDefaultView(source);

                messageList.ItemsSource = view;

                filter.SetCollectionView(view);
            }
        }

        public string MessageSeparator
        {
            get { return messageSeparator; }
            set { messageSeparator = value; }
        }

        public List<string> FilteredItems
        {
            get { return filter.FilteredItems; }
        }

        /// <summary>
        /// Returns the trimmed text after the first MessageSeparator, compared with the current
        /// culture. For example, separator ":" and "Greet: Hello " give "Hello". Without a
        /// separator, msg comes back unchanged.
        /// </summary>
        public string GetMessage(string msg)
        {
            try
            {
                var indexOfSeparator = msg.IndexOf(MessageSeparator, StringComparison.CurrentCulture);
                if (indexOfSeparator < 0)
                    return msg;

                // The index now points just past the separator.
                indexOfSeparator += MessageSeparator.Length;

                // If the separator ends the string, the index equals Length and the untrimmed msg
                // is returned.
                if (indexOfSeparator > 0 && indexOfSeparator < msg.Length)
                {
                    msg = msg.Substring(indexOfSeparator, msg.Length - indexOfSeparator);

                    return msg.Trim();
                }

                return msg;
            }
            catch
            {
                // Any exception, for example from a null msg or a null MessageSeparator, returns
                // msg as it was passed in.
                return msg;
            }
        }

        public void ClearFilter()
        {
            // Clearing the text raises TextChanged, which makes the filter show all items again.
            searchBox.Text = "";
        }

        public bool Active
        {
            // Stored only in the control's resource dictionary under the key Active, so resource
            // references to that key pick up the value.
            set { Resources["Active"] = value; }
        }

        /// <summary>
        /// Replaces the resource strings under these keys, so elements that take their text from
        /// those resources show the new wording.
        /// </summary>
        public void Localize(string buttontext, string messagetext, string contextmenutextinsert,
            string contextmenutextcopy)
        {
            Resources["ButtonText"] = buttontext;
            Resources["DefaultSearchMessage"] = messagetext;
            Resources["ContextMenuTextInsert"] = contextmenutextinsert;
            Resources["ContextMenuTextCopy"] = contextmenutextcopy;
        }

        public StandardMessageControl()
        {
            InitializeComponent();

            // Placeholder view, so the filter has something to attach to before Messages is first
            // set.
            view = CollectionViewSource.GetDefaultView(new string[] { });

            // The filter hooks searchBox.TextChanged itself, so typing refreshes the view without
            // further wiring here.
            filter = new TextSearchFilter(view, searchBox);

            sendButton.Click += sendButton_Click;

            messageList.MouseDoubleClick += messageList_MouseDoubleClick;

            // Handled on the control, so Alt+digit works wherever keyboard focus is inside it.
            KeyDown += StandardMessageControl_KeyDown;
        }

        private void messageList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // SelectedIndex > -1 ensures SelectedItem is not null before ToString is called.
            if (messageList.SelectedIndex > -1 && InsertMessage != null)
            {
                this.InsertMessage(this, new StandardMessageEventArgs(GetMessage(messageList.SelectedItem.ToString())));
            }
        }

        private void sendButton_Click(object sender, RoutedEventArgs e)
        {
            if (messageList.SelectedIndex > -1 && InsertMessage != null)
            {
                this.InsertMessage(this, new StandardMessageEventArgs(GetMessage(messageList.SelectedItem.ToString())));
            }
        }

        /// <summary>
        /// Copies the raw item text, separator prefix included, unlike the insert paths, which use
        /// GetMessage.
        /// </summary>
        private void MessageList_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (messageList.SelectedIndex > -1)
                if (e.KeyboardDevice.IsKeyDown(Key.LeftCtrl) || e.KeyboardDevice.IsKeyDown(Key.RightCtrl))
                {
                    switch (e.Key)
                    {
                        case Key.Insert:
                        case Key.C:
                        case Key.X:
                            Clipboard.SetText(messageList.SelectedItem.ToString());
                            break;
                    }
                }
        }

        private void StandardMessageControl_KeyDown(object sender, KeyEventArgs e)
        {
            // With Alt held, WPF reports the key in SystemKey rather than Key. Only the left Alt
            // key is checked. D1..D9 map to indices 0..8, so Alt+3 gives 2, the third item of the
            // filtered list.
            if (e.KeyboardDevice.IsKeyDown(Key.LeftAlt) && e.SystemKey >= Key.D1 && e.SystemKey <= Key.D9)
            {
                var number = e.SystemKey - Key.D1;
                var fi = filter.FilteredItems;

                // A digit beyond the number of filtered items leaves the key unhandled.
                if (number < fi.Count)
                {
                    var text = GetMessage(fi[number]);
                    InsertMessage?.Invoke(this, new StandardMessageEventArgs(text));
                    e.Handled = true;
                }
            }
        }

        private void MenuItemInsert_OnClick(object sender, RoutedEventArgs e)
        {
            if (messageList.SelectedIndex > -1 && InsertMessage != null)
            {
                this.InsertMessage(this, new StandardMessageEventArgs(GetMessage(messageList.SelectedItem.ToString())));
            }
        }

        private void MenuItemCopy_OnClick(object sender, RoutedEventArgs e)
        {
            if (messageList.SelectedIndex > -1)
            {
                Clipboard.SetText(messageList.SelectedItem.ToString());
            }
        }
    }
}
