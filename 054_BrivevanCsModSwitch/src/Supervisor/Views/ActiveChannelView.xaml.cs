using System.Windows;
using System.Windows.Controls;

namespace Brivevan.Cs.Mod.Switch.Supervisor.Views
{
	/// <summary>
	/// Represents the active channel view.
	/// </summary>
	public partial class ActiveChannelView : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ActiveChannelView" />
		/// class.
		/// </summary>
		public ActiveChannelView()
		{
			// Loads the XAML layout, which is currently an empty Grid.
			InitializeComponent();
		}
	}
}
