/*
 * Builds the appointment window in code as one vertical StackPanel: caption, subject, label/value
 * rows for location and duration, a participant list and a close button. Callers fill it only
 * through write-only properties. These set the label texts as well as the values, so the window
 * itself holds no fixed text. ParticipantsList rebuilds the list rows, and each row is tagged with
 * its Participant. A double-click reads that tag back and starts an exact directory search on the
 * participant's DN through the SearchAccessor. Pictures arrive as System.Drawing images and are
 * converted into frozen WPF bitmaps.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Time.CalendarEntryParticipants
{
    /// <summary>
    /// The appointment details window: subject, location, duration and the participants with
    /// their pictures. Double-clicking a participant searches for them in the directory. Closing
    /// only hides the window, so it is reused for the next appointment.
    /// </summary>
    public class CalendarEntryParticipants : Window
    {
        /// <summary>
        /// Used only by the double-click handler to start the directory search.
        /// </summary>
        private readonly SearchAccessor searchAccessor;
        private readonly TextBlock caption = new TextBlock { FontSize = 16, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) };
        private readonly TextBlock subjectValue = new TextBlock { FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock location = new TextBlock();
        private readonly TextBlock locationValue = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock duration = new TextBlock();
        private readonly TextBlock durationValue = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock participants = new TextBlock { Margin = new Thickness(0, 8, 0, 4), FontWeight = FontWeights.Bold };
        private readonly ListBox participantsList = new ListBox { MinHeight = 60 };
        private readonly Button closeButton = new Button { HorizontalAlignment = HorizontalAlignment.Right, Padding = new Thickness(12, 2, 12, 2), Margin = new Thickness(0, 8, 0, 0) };

        public CalendarEntryParticipants(SearchAccessor searchAccessor)
        {
            this.searchAccessor = searchAccessor;
            Width = 360;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            StackPanel panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(caption);
            panel.Children.Add(subjectValue);
            // Row lays a label and its value side by side.
            panel.Children.Add(Row(location, locationValue));
            panel.Children.Add(Row(duration, durationValue));
            panel.Children.Add(participants);
            panel.Children.Add(participantsList);
            panel.Children.Add(closeButton);
            Content = panel;
            // The button only hides the window, so its contents stay until the next appointment is
            // set.
            closeButton.Click += (s, e) => Hide();
            participantsList.MouseDoubleClick += participantsList_MouseDoubleClick;
            // Cancelling the close keeps the Window object alive. A WPF window that has really
            // closed cannot be shown again.
            Closing += (s, e) => { e.Cancel = true; Hide(); };
        }

        private static StackPanel Row(TextBlock label, TextBlock value)
        {
            StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
            row.Children.Add(label);
            row.Children.Add(value);
            return row;
        }

        public void SetWindowTitle(string title)
        {
            Title = title;
        }

        /// <summary>
        /// Label properties such as Location and Duration set the caption text; the matching …Value
        /// properties set the data.
        /// </summary>
        public string Caption { set { caption.Text = value; } }
        public string SubjectValue { set { subjectValue.Text = value; } }
        public string Location { set { location.Text = value; } }
        public string LocationValue { set { locationValue.Text = value; } }
        public string Duration { set { duration.Text = value; } }
        public string DurationValue { set { durationValue.Text = value; } }
        public string Participants { set { participants.Text = value; } }
        public string CloseButtonText { set { closeButton.Content = value; } }

        public List<Participant> ParticipantsList
        {
            set
            {
                // Clearing first means the rows of the previous appointment never remain.
                participantsList.Items.Clear();
                foreach (Participant participant in value)
                {
                    // The Participant is stored in Tag so the double-click handler can recover it
                    // from the selected row.
                    StackPanel row = new StackPanel { Orientation = Orientation.Horizontal, Tag = participant };
                    // A null Picture gives a null Source. The image keeps its 32-pixel slot, so
                    // names stay aligned.
                    row.Children.Add(new Image { Source = ToImageSource(participant.Picture), Width = 32, Height = 32, Margin = new Thickness(2) });
                    // The marker image is added only when the participant has one.
                    if (participant.Marker != null)
                        row.Children.Add(new Image { Source = ToImageSource(participant.Marker), Width = 16, Height = 16, Margin = new Thickness(2) });
                    row.Children.Add(new TextBlock { Text = participant.Name, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(4, 0, 0, 0) });
                    participantsList.Items.Add(row);
                }
            }
        }

        private void participantsList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // SelectedItem is null when nothing is selected, and the handler then does nothing.
            StackPanel row = participantsList.SelectedItem as StackPanel;
            Participant participant = row == null ? null : row.Tag as Participant;
            // Participants without a DN cannot be searched. The search string asks for an exact
            // match on the user DN.
            if (participant != null && !string.IsNullOrEmpty(participant.ParticipantDn))
                searchAccessor.BeginAllSearch(searchAccessor.SearchHandler.CalcEncodedSearchString(SearchIdentifiers.Usr_Dn, SearchFlags.Exact, participant.ParticipantDn));
        }

        private static ImageSource ToImageSource(System.Drawing.Image image)
        {
            if (image == null)
                return null;
            // The image is written as PNG into memory, then read back by WPF.
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // Rewinds the stream after writing so the bitmap decoder reads from the start.
                stream.Position = 0;
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad decodes the whole stream during EndInit, so the stream can be disposed
                // when the using block ends. Freeze makes the bitmap immutable so it can be used
                // from other threads.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = stream;
                bitmap.EndInit();
                bitmap.Freeze();
                return bitmap;
            }
        }
    }
}
