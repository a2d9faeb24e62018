/*
 * Reason code list item. IsChecked raises PropertyChanged, so a bound checkbox follows it, while
 * Reason does not, so changing it after binding is not pushed to the UI. ToString returns Reason,
 * which GetReasonCodes relies on to produce text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace StateMachine.ReasonCodes.Models
{
    public class ReasonCode : INotifyPropertyChanged
    {
        public string Reason { get; set; }
        public bool IsChecked { get { return isChecked; } set { isChecked = value; OnPropertyChanged("IsChecked"); } }
        private bool isChecked = false;

        public ReasonCode(string reason)
        {
            Reason = reason;
        }

        public override string ToString()
        {
            return Reason;
        }


        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
