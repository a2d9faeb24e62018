using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch.Properties;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка входящего вызова. Информация о вызываемом.
    /// </summary>
    public class QueueChannelLinkBNumberPainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="view">Представление, в котором рисуется поставщик данных.</param>
        public QueueChannelLinkBNumberPainter(ChannelDataView view) :
            base(view)
        {
        }

        /// <summary>
        /// Рисует клеточку, используя класс представления, приготовленный SwitchQueueStaffView.
        /// </summary>
        /// <param name="channelData">Состояние вызова.</param>
        /// <param name="e">Представление, в котором рисуется поставщик данных.</param>
        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            if (channelData != null)
            {
                Prepare(channelData);
                // Social channels have no extension, so the display name is shown in its place.
                if (channelData.IsSocial)
                {
                    base.Paint(channelData.ToDisplayName, e);
                }
                else
                {
                    base.Paint(channelData.ToExtension, e);
                }
            }
        }
    }
}
