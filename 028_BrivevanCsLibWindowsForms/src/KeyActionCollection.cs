using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates
    public delegate void KeyActionCollectionEventHandler(object sender, KeyActionCollectionEventArgs e);
    /// <summary>
    /// ActiveForm is value 0, the default of an unset field.
    /// </summary>
    public enum KeyActionCollectionValid { ActiveForm, Allways, Never, ZyDeskFocus = ActiveForm, WhenLoggedInAndConnectedImpliesConnected = Allways }
    #endregion

    /// <summary>
    /// Tells listeners of ToolStripItemProvider.KeyActionActivated that a shortcut fired; a
    /// listener sets Abort to keep the item from being clicked.
    /// </summary>
    public class KeyActionCollectionEventArgs : EventArgs
    {
        public bool Abort;

        public KeyActionCollectionEventArgs(bool abort)
        {
            Abort = abort;
        }
    }

    /// <summary>
    /// A keyboard shortcut: the key actions that make it up, with the id and description it is
    /// registered under. The keys that are held down together (the Down actions) decide a match.
    /// Its text form is the held keys joined by '+', for example "ControlKey+F".
    /// </summary>
    public class KeyActionCollection : IComparable<KeyActionCollection>
    {
        private readonly List<KeyAction> actions = new List<KeyAction>();

        public string Id { get; private set; }
        public string Description { get; private set; }
        public bool IsGlobal { get; private set; }

        public KeyActionCollection(string id, string description, bool isGlobal, IEnumerable<KeyAction> actions)
        {
            Id = id;
            Description = description;
            IsGlobal = isGlobal;
            this.actions.AddRange(actions);
        }

        public int Count
        {
            get { return actions.Count; }
        }

        /// <summary>
        /// The Down actions, in the order the keys are pressed.
        /// </summary>
        public KeyAction[] ShortcutCollectionArray
        {
            get { return actions.Where(a => a.Action == KeyActionType.Down).ToArray(); }
        }

        /// <summary>
        /// The actions without the trailing releases, so a press and release of one key gives
        /// that single Down action.
        /// </summary>
        public KeyAction[] TrimmedArray
        {
            get
            {
                int count = actions.Count;
                while (count > 0 && actions[count - 1].Action != KeyActionType.Down)
                    count--;
                return actions.Take(count).ToArray();
            }
        }

        /// <summary>
        /// The shortcut as one key value, as in KeyEventArgs.KeyData: the single key that is no
        /// modifier, combined with the held modifiers. False when there is no such single key.
        /// </summary>
        public bool AsKeyValue(out Keys keyData)
        {
            keyData = Keys.None;
            Keys modifiers = Keys.None;
            foreach (KeyAction action in ShortcutCollectionArray)
            {
                Keys code = action.Args.KeyCode;
                if (code == Keys.ControlKey || code == Keys.LControlKey || code == Keys.RControlKey)
                    modifiers |= Keys.Control;
                else if (code == Keys.ShiftKey || code == Keys.LShiftKey || code == Keys.RShiftKey)
                    modifiers |= Keys.Shift;
                else if (code == Keys.Menu || code == Keys.LMenu || code == Keys.RMenu)
                    modifiers |= Keys.Alt;
                else if (keyData == Keys.None)
                    keyData = code;
                else
                    return false;
            }
            if (keyData == Keys.None)
                return false;
            keyData |= modifiers;
            return true;
        }

        /// <summary>
        /// A new collection with the same id, description and scope, and the given actions added
        /// after this one's.
        /// </summary>
        public KeyActionCollection MergeAnd(KeyAction[] more)
        {
            return new KeyActionCollection(Id, Description, IsGlobal, actions.Concat(more));
        }

        public static string ToStringRepresentation(KeyActionCollection collection)
        {
            return collection == null ? "" : string.Join("+", collection.ShortcutCollectionArray.Select(a => a.ToString()).ToArray());
        }

        /// <summary>
        /// Parses the text form; names that are no key are skipped, so an empty or unknown text
        /// gives an empty collection, which never fires.
        /// </summary>
        public static KeyActionCollection ParseFromString(string id, string description, string value, bool isGlobal)
        {
            List<KeyAction> parsed = new List<KeyAction>();
            foreach (string name in (value ?? "").Split('+'))
            {
                Keys key;
                if (name.Trim().Length > 0 && Enum.TryParse(name.Trim(), true, out key))
                    parsed.Add(new KeyAction(new KeyEventArgs(key), KeyActionType.Down, 0));
            }
            return new KeyActionCollection(id, description, isGlobal, parsed);
        }

        /// <summary>
        /// Orders by the number of held keys, then by text, so that after the provider's Sort and
        /// Reverse the longer shortcuts are tried first.
        /// </summary>
        public int CompareTo(KeyActionCollection other)
        {
            int c = ShortcutCollectionArray.Length.CompareTo(other.ShortcutCollectionArray.Length);
            return c != 0 ? c : string.CompareOrdinal(ToString(), other.ToString());
        }

        public override string ToString()
        {
            return ToStringRepresentation(this);
        }
    }
}
