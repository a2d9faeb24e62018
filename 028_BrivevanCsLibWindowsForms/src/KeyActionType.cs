using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    /// <summary>
    /// Down is value 0, the default of an unset field.
    /// </summary>
    public enum KeyActionType { Down, Up, KeyPress, KeyDown = Down, KeyUp = Up }
    #endregion

    /// <summary>
    /// One key event of a shortcut: the key, whether it went down or up, and the hook flags.
    /// Two actions are equal when key code and action match; flags and modifiers are ignored.
    /// </summary>
    public class KeyAction
    {
        public readonly KeyEventArgs Args;
        public readonly KeyActionType Action;
        public readonly int Flags;

        public KeyAction(KeyEventArgs args, KeyActionType action, int flags)
        {
            Args = args;
            Action = action;
            Flags = flags;
        }

        public override bool Equals(object obj)
        {
            KeyAction other = obj as KeyAction;
            return other != null && other.Args.KeyCode == Args.KeyCode && other.Action == Action;
        }

        public override int GetHashCode()
        {
            return ((int)Args.KeyCode << 2) ^ (int)Action;
        }

        public override string ToString()
        {
            return Args.KeyCode.ToString();
        }
    }
}
