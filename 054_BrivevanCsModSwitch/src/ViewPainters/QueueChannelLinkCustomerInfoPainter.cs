using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка входящего вызова. Информация из LDAP - сегмент клиента.
    /// </summary>
    public class QueueChannelLinkCustomerInfoPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        private UserProvider userprovider;
        private StateMachine.StateMachine newStateMachine;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="view">Представление, в котором рисуется поставщик данных.</param>
        public QueueChannelLinkCustomerInfoPainter(ChannelDataView view, UserProvider userprovider, StateMachine.StateMachine newStateMachine) :
            base(view)
        {
            this.userprovider = userprovider;
            this.newStateMachine = newStateMachine;
        }

        /// <summary>
        /// The same visibility rule as the other caller-info painters: a "cn=custom" DN needs
        /// either ownership or availability from the user provider.
        /// </summary>
        private bool ShowInfo(ChannelInformation callinfo)
        {
            var show = true;
            if (callinfo != null)
            {
                // ToLower makes the match case-insensitive; Dn must not be null.
                string dn = callinfo.Dn.ToLower();
                if (dn.Contains("cn=custom"))
                {
                    show = userprovider.IsOwnCustomUser(callinfo.Dn) || userprovider.IsCustomUserAvailable(callinfo.Dn);
                }
            }

            return show;
        }

        /// <summary>
        /// Получена информация о вызове.
        /// </summary>
        /// <param name="cached">Информация получена из кеша.</param>
        /// <param name="information">Информация о вызове или null, если она недоступна.</param>
        /// <param name="e">Передача управления представлению.</param>
        private void GotCallInformation(bool cached, ChannelInformation information, ChannelData channelData, IGridPaintEventArgs e)
        {
            // Paint always passes true, so the Invalidate branch is reached only by other callers.
            if (cached)
            {
                // An empty default makes a hidden or missing segment name clear the cell.
                string customerSegmentName = "";

                if (information != null && ShowInfo(information))
                {
                    if (information.HasCustomerSegmentName)
                        customerSegmentName = information.CustomerSegmentName;
                }

                Prepare(channelData);
                base.Paint(
                    customerSegmentName,
                    e);
            }
            else
            {
                base.Invalidate(e);
            }
        }

        /// <summary>
        /// Рисует клеточку, используя класс представления, приготовленный SwitchQueueStaffView.
        /// </summary>
        /// <param name="channelData">Состояние вызова.</param>
        /// <param name="e">Представление, в котором рисуется поставщик данных.</param>
        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            Prepare(channelData);
            // channelData may be null; the null info that results still paints an empty cell.
            GotCallInformation(true, channelData?.GetFullChannelInfo(), channelData, e);
        }
    }
}
