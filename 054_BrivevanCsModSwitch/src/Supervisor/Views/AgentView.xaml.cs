using System.Windows;
using System.Windows.Controls;

namespace Brivevan.Cs.Mod.Switch.Supervisor.Views
{
	/// <summary>
	/// Represents the agent view.
	/// </summary>
	public partial class AgentView : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AgentView" /> class.
		/// </summary>
		public AgentView()
		{
			// Loads the XAML layout, which holds only an empty Grid.
			InitializeComponent();
		}
	}
}
