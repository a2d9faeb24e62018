/*
 * A value type holding a single selected flag.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
	internal struct DetailsState
	{
		#region Properties

		private bool selected;

		public bool Selected
		{
			get { return selected; }
			set { selected = value; }
		}

		#endregion

		public DetailsState(bool selected)
		{
			this.selected = selected;
		}
	}
}
