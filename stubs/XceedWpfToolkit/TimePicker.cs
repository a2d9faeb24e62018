// Stand-in for the Xceed WPF toolkit's TimePicker, as used by 037's CallbackPostponeView: a text
// box for a time of day whose Value is the typed time (null while the text is no time).
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class TimePicker : TextBox
    {
        public DateTime? Value
        {
            get
            {
                DateTime time;
                return DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out time) ? time : (DateTime?)null;
            }
            set { Text = value?.ToString("t", CultureInfo.CurrentCulture) ?? ""; }
        }
    }
}
