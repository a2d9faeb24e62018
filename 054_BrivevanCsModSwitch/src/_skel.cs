namespace Brivevan.Cs.Mod.Switch {
  public class ActiveCallView : System.Windows.Forms.UserControl { public enum CallState { Unknown, Offered, EmailOffer, EmailAccepted } public interface CallStateTranslator { string GetString(CallState state, bool muted, bool spying); } }
  public class SecretaryControl : System.Windows.Forms.UserControl { public interface ILanguage {} }
}
namespace Brivevan.Cs.Mod.Switch.ActiveChannelView.Models { public class ChannelModel : System.ComponentModel.INotifyPropertyChanged { public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged; } }
namespace Brivevan.Cs.Mod.Switch.QueueOverview.Models { public class QueueModel {} }
namespace Brivevan.Cs.Mod.Switch.ContactCenter { public class HistoryForm : System.Windows.Forms.Form {} public class History : System.Windows.Forms.UserControl {} }
namespace Brivevan.Cs.Mod.Switch.AdministerQueues { public class AdministerQueuesWindow : System.Windows.Window {} }
namespace Brivevan.Cs.Mod.Switch.ViewPainters {
 public class ChannelDataCallerPainter : Brivevan.Cs.Lib.Windows.Forms.GridColumnStringPainter, Brivevan.Cs.Lib.Windows.Forms.IGridColumnPainter<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData> { public void Paint(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData c, Brivevan.Cs.Lib.Windows.Forms.IGridPaintEventArgs e){} }
 public class QueueChannelLinkCallerNamePainter : ChannelDataCallerPainter {}
 public class QueueChannelLinkDurationPainter : ChannelDataCallerPainter {}
 public class QueueChannelLinkQueueNamePainter : ChannelDataCallerPainter {}
 public class QueueChannelLinkStatusPainter : ChannelDataCallerPainter {}
 public class SwitchChannelReceiverPainter : ChannelDataCallerPainter {}
 public class SwitchChannelTransferTimePainter : ChannelDataCallerPainter {}
 public class QueueNamePainter : Brivevan.Cs.Lib.Windows.Forms.GridColumnStringPainter, Brivevan.Cs.Lib.Windows.Forms.IGridColumnPainter<Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.QueueData> { public void Paint(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.QueueData c, Brivevan.Cs.Lib.Windows.Forms.IGridPaintEventArgs e){} }
}
