/*
 * Holds one reason string and a checked flag whose setter raises PropertyChanged on every
 * assignment, so a bound view sees selection changes; ToString returns the reason text.
 */
using System.ComponentModel;

namespace Brivevan.Cs.Mod.Switch.ReasonCodes.Models
{
    public class ReasonCode : INotifyPropertyChanged
    {
        public string Reason { get; set; }

        private bool isChecked = false;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                // Raised even when the value is unchanged, since the setter does not compare the
                // old and new values.
                OnPropertyChanged("IsChecked");
            }
        }

        public ReasonCode(string reason)
        {
            Reason = reason;
            
        }

        public override string ToString()
        {

            return Reason;

        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
