using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка входящего вызова. Информация из LDAP - фирма.
    /// </summary>
    public class QueueChannelLinkCallerCompanyPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        private StateMachine.StateMachine newStateMachine;
        public Brivevan.Cs.Mod.User.UserProvider userprovider;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="view">Представление, в котором рисуется поставщик данных.</param>
        public QueueChannelLinkCallerCompanyPainter(ChannelDataView view, UserProvider userprovider, StateMachine.StateMachine newStateMachine) :
            base(view)
        {
            this.userprovider = userprovider;
            this.newStateMachine = newStateMachine;
        }

        /// <summary>
        /// The same rule appears in every caller-info painter. Entries whose DN contains
        /// "cn=custom" are shown only when the user provider reports them as the user's own or as
        /// available; all other entries, and null info, are shown.
        /// </summary>
        private bool ShowInfo(ChannelInformation callinfo)
        {
            var show = true;
            if (callinfo != null)
            {
                // Lower-cased so the match is case-insensitive, but the original DN is what gets
                // passed to the provider. Dn must not be null.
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
            // Paint always passes true, so the Invalidate branch is never reached from here.
            if (cached)
            {
                // A hidden or missing company still paints an empty string, so the previous
                // content of the cell is cleared.
                string company = "";

                if (information != null && ShowInfo(information))
                {
                    if (information.HasCompany)
                        company = information.Company;
                }

                Prepare(channelData);
                base.Paint(
                    company,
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
            // Prepare is called here and again in GotCallInformation with the same data.
            Prepare(channelData);
            GotCallInformation(true, channelData?.GetFullChannelInfo(), channelData, e);
        }
    }
}
