namespace Brivevan.Cs.Mod.Form {
	/// <summary>
	/// Which keys and the mouse wheel an MdiGrid handles.
	/// </summary>
	public interface IMdiGridKeyboardEnabled {
		bool MouseWheelActive { get; }
		bool KeyDownActive { get; }
		bool KeyUpActive { get; }
		bool KeyPageDownActive { get; }
		bool KeyPageUpActive { get; }
		bool KeyEnterActive { get; }
		bool KeyEscapeActive { get; }
		bool KeySpaceActive { get; }
		bool KeyAddActive { get; }
		bool KeySubtractActive { get; }
		bool KeyMultiplyActive { get; }
		bool KeyDivideActive { get; }
		bool KeyHomeActive { get; }
		bool KeyEndActive { get; }
	}
}
