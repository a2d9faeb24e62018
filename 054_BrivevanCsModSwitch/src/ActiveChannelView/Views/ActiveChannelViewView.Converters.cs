/*
 * Two WPF multi-value converters turn a bound pair of channel type and channel state, in that
 * order, into display values for a channel icon. One picks a bitmap from relative resource paths
 * by type, and uses the state only to choose the opened-email image. The other returns a margin of
 * 5 on the left and right, and raises the bottom to 2 for an opened email. Both use their input
 * only when exactly two set values arrive, and both return unset values from ConvertBack.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.Views
{
    #region ChannelTypeConverter

    public class ChannelTypeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var path = string.Empty;
            if (values != null)
            {
                if (values.Length == 2 &&
                    values[0] != DependencyProperty.UnsetValue &&
                    values[1] != DependencyProperty.UnsetValue)
                {
                    // The "as" casts give null when a value has another type, and a null type
                    // matches no case below, so the path stays empty.
                    var type = values[0] as Agent.ChannelType?;
                    var state = values[1] as Agent.ChannelState?;

                    switch (type)
                    {
                        case Agent.ChannelType.ivr:
                        case Agent.ChannelType.inbound:
                        case Agent.ChannelType.outbound:
                            path = Path.Combine("../Resources/", "voice.png");
                            break;
                        case Agent.ChannelType.chat:
                        case Agent.ChannelType.incomingchat:
                        case Agent.ChannelType.outgoingchat:
                            path = Path.Combine("../Resources/", "chat.png");
                            break;
                        case Agent.ChannelType.email:
                            // Equals on a null nullable state is false, so a missing state falls
                            // back to the closed email icon.
                            path = state.Equals(Agent.ChannelState.Opened) ? 
                                Path.Combine("../Resources/", "email-open.png") : 
                                Path.Combine("../Resources/", "email.png");
                            break;
                    }
                }
            }

            // Returning null leaves the image empty for unknown or unset input instead of building
            // a Uri from an empty string.
            if (String.IsNullOrEmpty(path))
                return null;

            // The combined path, such as "../Resources/voice.png", is relative, so
            // UriKind.RelativeOrAbsolute is needed to accept it.
            var uri = new Uri(path, UriKind.RelativeOrAbsolute);
            return new BitmapImage(uri);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] { DependencyProperty.UnsetValue, DependencyProperty.UnsetValue };
        }
    }

    #endregion

    #region MarginConverter

    public class MarginImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var margin = new Thickness {Left = 5, Top = 0, Right = 5, Bottom = 0};
            if (values != null &&
                values.Length == 2 && 
                values[0] != DependencyProperty.UnsetValue &&
                values[1] != DependencyProperty.UnsetValue)
            {
                var type = values[0] as Agent.ChannelType?;
                var state = values[1] as Agent.ChannelState?;

                // A null type or state makes Equals false, so the default margin is kept.
                if (
                    type.Equals(Agent.ChannelType.email) &&
                    state.Equals(Agent.ChannelState.Opened))
                    margin.Bottom = 2;
            }

            return margin;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] { DependencyProperty.UnsetValue, DependencyProperty.UnsetValue };
        }
    }

    #endregion
}
