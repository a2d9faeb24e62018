using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System.Text;
using System;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка входящего вызова. Информация из LDAP - адрес.
    /// </summary>
    public class QueueChannelLinkCallerAddressPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        private UserProvider userprovider;
        private StateMachine.StateMachine newStateMachine;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="view">Представление, в котором рисуется поставщик данных.</param>
        public QueueChannelLinkCallerAddressPainter(ChannelDataView view, UserProvider userprovider, StateMachine.StateMachine newStateMachine) :
            base(view)
        {
            this.userprovider = userprovider;
            this.newStateMachine = newStateMachine;
        }

        private bool ShowInfo(ChannelInformation callinfo)
        {
            var show = true;
            if (callinfo != null)
            {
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
        private void GotCallInformation(bool cached, ChannelInformation information, IGridPaintEventArgs e)
        {
            if (cached)
            {
                // Unlike the sibling painters, a hidden entry paints nothing here, so whatever is
                // already in the cell stays.
                if (ShowInfo(information))
                {
                    StringBuilder sb = new StringBuilder();
                    // The null checks stay here because ShowInfo returns true for null info.
                    if (information != null && !String.IsNullOrEmpty(information.StreetAddress))
                    {
                        sb.Append(information.StreetAddress);
                    }
                    if (information != null && !String.IsNullOrEmpty(information.City))
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append(information.City);
                    }
                    // Multi-line addresses are flattened to one line: CRLF is replaced first, then
                    // any lone LF.
                    base.Paint(
                        sb.ToString().Replace(Environment.NewLine, ", ").Replace("\n", ", "),
                        e);
                }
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
            GotCallInformation(true, channelData?.GetFullChannelInfo(), e);
        }
    }
}
