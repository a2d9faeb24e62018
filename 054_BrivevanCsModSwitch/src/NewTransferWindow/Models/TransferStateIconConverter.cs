/*
 * Picks the status icon for a channel from two bound values, with the channel state first and the
 * historical state second. Transfer, Park and Camp map straight to their icons, and Connected
 * gives one only with a CampWithdrawn history. When the channel state gives nothing, the
 * historical state picks an outcome icon. The result is a BitmapImage loaded from a relative path,
 * or null when nothing matches. Conversion back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using ChannelState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.ChannelState;
using HistoricalState = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.HistoricalState;

namespace Brivevan.Cs.Mod.Switch.NewTransferWindow.Models
{
    public class TransferStateIconConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string resource = string.Empty;

            // Exactly two resolved values are needed. UnsetValue appears while a binding has not
            // produced a value yet, and in that case, or with any other count, the result is null.
            if (value != null && value.Length == 2 &&
                value[0] != DependencyProperty.UnsetValue && value[1] != DependencyProperty.UnsetValue)
            {
                // With "as" on a nullable type, a value of the wrong type becomes null, and a null
                // matches no case in either switch.
                ChannelState? channelState = value[0] as ChannelState?;
                HistoricalState? historicalState = value[1] as HistoricalState?;

                switch (channelState)
                {
                    case ChannelState.Transfer:
                        // Path.Combine adds no separator after the trailing slash, so this gives
                        // "../Resources/channel_transfer.png", a path relative to the place the
                        // image is loaded from.
                        resource = System.IO.Path.Combine("../Resources/", "channel_transfer.png");
                        break;

                    case ChannelState.Park:
                        resource = System.IO.Path.Combine("../Resources/", "channel_parked.png");
                        break;

                    case ChannelState.Camp:
                        resource = System.IO.Path.Combine("../Resources/", "channel_camped.png");
                        break;

                    // Connected with any history other than CampWithdrawn leaves resource empty,
                    // so the second switch decides. For example, Connected with TransferWithdrawn
                    // yields transfer_withdrawn.png.
                    case ChannelState.Connected:
                        if (historicalState == HistoricalState.CampWithdrawn)
                            resource = System.IO.Path.Combine("../Resources/", "camp_withdrawn.png");
                        break;
                }

                if (string.IsNullOrEmpty(resource))
                {
                    switch (historicalState)
                    {
                        case HistoricalState.TransferSucceeded:
                            resource = System.IO.Path.Combine("../Resources/", "transfer_success.png");
                            break;

                        case HistoricalState.CampSucceeded:
                            resource = System.IO.Path.Combine("../Resources/", "camp_success.png");
                            break;

                        // Both CampCancelledByTransferer here and CampWithdrawn in the first
                        // switch share the camp_withdrawn icon.
                        case HistoricalState.CampCancelledByTransferer:
                            resource = System.IO.Path.Combine("../Resources/", "camp_withdrawn.png");
                            break;

                        case HistoricalState.TransferWithdrawn:
                        case HistoricalState.ParkRetrieved:
                            resource = System.IO.Path.Combine("../Resources/", "transfer_withdrawn.png");
                            break;

                        case HistoricalState.CampFailed:
                        case HistoricalState.CampTimeoutError:
                            resource = System.IO.Path.Combine("../Resources/", "camp_failed.png");
                            break;

                        case HistoricalState.CampReturned:
                            resource = System.IO.Path.Combine("../Resources/", "camp_returned.png");
                            break;

                        case HistoricalState.CampTransferConnectionError:
                        case HistoricalState.CampTransferError:
                        case HistoricalState.TransferTransferConnectionError:
                        case HistoricalState.TransferCancelledByTransferer:
                        case HistoricalState.TransferTransferError:
                        case HistoricalState.TransferTimeoutError:
                            resource = System.IO.Path.Combine("../Resources/", "transfer_failed.png");
                            break;
                    }
                }
            }

            if (string.IsNullOrEmpty(resource))
                return null;
            else
            {
                // RelativeOrAbsolute accepts the relative path without throwing, which
                // UriKind.Absolute would do.
                Uri iconUri = new Uri(resource, UriKind.RelativeOrAbsolute);
                return new System.Windows.Media.Imaging.BitmapImage(iconUri);
            }
        }
        public object[] ConvertBack(object value, Type[] targetType, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
