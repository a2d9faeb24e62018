/*
 * WPF value converters for a hunt group view turn bound data into display values. They give each
 * owner status a text brush and give each office phone an icon image based on its connection,
 * do-not-disturb, forwarding and call state. Two multi-value converters share one test to pick a
 * row background and an enabled flag. A number counts when it equals the static
 * HuntGroupControl.OwnerDn or when a supervisor-check delegate passed in the binding returns true
 * for it. Every converter is one-way, and each ConvertBack throws NotSupportedException.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;


namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>
    /// Maps an OwnerStatusInHuntGroup to a brush: Active and Inactive each get a fixed RGB colour,
    /// and any other value gets a transparent brush.
    /// </summary>
    public class HuntGroupStatusTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
           
            // The unboxing cast throws for null or for any value that is not an
            // OwnerStatusInHuntGroup, so the binding must always supply one.
            OwnerStatusInHuntGroup status = (OwnerStatusInHuntGroup)value;
            switch (status)
            {
                case OwnerStatusInHuntGroup.Active:
                    return new SolidColorBrush(Color.FromRgb(38, 183, 73));
                case OwnerStatusInHuntGroup.Inactive:
                    return new SolidColorBrush(Color.FromRgb(170, 170, 182));
                default:
                    return new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }

    /// <summary>
    /// Chooses the phone icon from value[0], which must be an OfficePhone or null; a value of
    /// another type makes the cast throw.
    /// </summary>
    public class SubscriberActionConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            OfficePhone ophone = (OfficePhone)value[0];

            // system icons
            string iconPath = "";

            // Checks run in priority order. A null or disconnected phone shows the unavailable
            // icon, do-not-disturb comes next, then forwarding, then the call state. For example,
            // a connected phone with DND off whose first forward has level Calendar gets the
            // calendar forwarding icon.
            if (ophone != null)
            {
                if (ophone.Connected)
                {
                    if (ophone.DND)
                    {
                        // A phone that is both on DND and forwarded gets a combined icon instead
                        // of the plain DND one.
                        if (ophone.IsForwarded)
                        {
                            iconPath = "\\ZyDeskExe;component\\Icons\\DNDForwarding_12x12.png";
                        }
                        else
                        {
                            iconPath = "\\ZyDeskExe;component\\Icons\\phonednd.png";
                        }
                    }
                    else if (ophone.IsForwarded)
                    {
                        // Only the first forward in the list decides the icon. With an empty list,
                        // or a level other than the four listed, this branch leaves iconPath as it
                        // was initialised.
                        Forward oForward = ophone.Forwards.FirstOrDefault();
                        if (oForward != null)
                        {
                            switch (oForward.ForwardLevel)
                            {
                                // Always and Queued forwarding share one icon.
                                case ForwardLevel.Always:
                                case ForwardLevel.Queued:
                                    iconPath = "\\ZyDeskExe;component\\Icons\\Forwarding_12x12.png";
                                    break;
                                case ForwardLevel.Calendar: 
                                    iconPath = "\\ZyDeskExe;component\\Icons\\CalendarForwarding_12x12.png";
                                    break;
                                case ForwardLevel.Permanent: 
                                    iconPath = "\\ZyDeskExe;component\\Icons\\PermanentForwarding_12x12.png";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Received and every active-call state share the busy icon. Ringing and
                        // hold use .bmp files from a separate folder, and any unlisted state falls
                        // back to the unavailable icon.
                        switch (ophone.PhoneState)
                        {
                            case CallState.Idle:
                                iconPath = "\\ZyDeskExe;component\\Icons\\phoneidle.png";
                                break;
                            case CallState.Received:
                                iconPath = "\\ZyDeskExe;component\\Icons\\phonebusy.png";
                                break;
                            case CallState.Ringing:
                                iconPath = "\\ZyDeskExe;component\\Iconer\\phoneringing5.bmp";
                                break;
                            case CallState.TwoSidedCall:
                            case CallState.OneSidedCall:
                            case CallState.Calling:
                                iconPath = "\\ZyDeskExe;component\\Icons\\phonebusy.png";
                                break;
                            case CallState.OnHoldCall:
                                iconPath = "\\ZyDeskExe;component\\Iconer\\phonehold5.bmp";
                                break;
                            default:
                                iconPath = "\\ZyDeskExe;component\\Icons\\phoneunavailable.png";
                                break;
                        }
                    }
                }
                else
                {
                    iconPath = "\\ZyDeskExe;component\\Icons\\phoneunavailable.png";
                }
            }
            else
            {
                iconPath = "\\ZyDeskExe;component\\Icons\\phoneunavailable.png";
            }
            // If building the URI or the image throws, the error is logged with the path and an
            // empty BitmapImage is returned, so the binding still gets an image object.
            try
            {
                return new BitmapImage(new Uri(iconPath, UriKind.RelativeOrAbsolute));
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel("HuntGroupControl", "Convert failed for iconPath = " + iconPath + ": ", e);
                return new BitmapImage();
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// Gives the row for the number in value[1] one brush when it is the owner's number or a
    /// supervisor's, and another brush otherwise. The binding must supply value[0] as a boxed int,
    /// value[1] as a string and value[2] as a non-null IsSuperVisorDelegate.
    /// </summary>
    public class BackGroundConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            int i = (int)value[0];
            string o = (string)value[1];
            HuntGroupControl.IsSuperVisorDelegate e = (HuntGroupControl.IsSuperVisorDelegate)value[2];
            // The || short-circuits, so the delegate runs only when the number differs from
            // OwnerDn.
            if (o == HuntGroupControl.OwnerDn || e.Invoke(o))
            {
               return new SolidColorBrush(Color.FromRgb(249, 249, 249));//灰白色
            }
            else
            {
                return new SolidColorBrush(Color.FromRgb(248, 248, 250));//白色
            }
            
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// Uses the same owner-or-supervisor test as BackGroundConverter and returns the result as a
    /// boolean: true for the owner's number or one the delegate accepts, false otherwise.
    /// </summary>
    public class SubscriberStatusBottunEnable : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bindings must supply the same value order and types as for BackGroundConverter;
            // a null or non-int value[0] makes the unboxing cast throw.
            int i = (int)value[0];
            string o = (string)value[1];
            HuntGroupControl.IsSuperVisorDelegate e = (HuntGroupControl.IsSuperVisorDelegate)value[2];
            if (o == HuntGroupControl.OwnerDn || e.Invoke(o))
            {
                return true;
            }
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
