/*
 * Base class that lets derived view models announce property changes through
 * INotifyPropertyChanged by calling RaisePropertyChanged with the property name.
 */
using System.ComponentModel;
namespace Brivevan.Cs.Mod.SwitchChat
{
	public class PropertyChangedBase:INotifyPropertyChanged
	{
		#region Interface INotifyPropertyChanged Members (generated)
		public event PropertyChangedEventHandler PropertyChanged;
		internal void RaisePropertyChanged(string prop) { 
			if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(prop)); }
		}
		#endregion
	}
}
