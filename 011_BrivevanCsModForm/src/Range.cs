namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// A span from A to B; a dock strip keeps the pixels of a form's tab in it.
	/// </summary>
	public class Range {
		public int A;
		public int B;

		public Range(int a, int b) {
			A = a;
			B = b;
		}
	}
}
