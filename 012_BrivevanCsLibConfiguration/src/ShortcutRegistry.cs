/*
 * Keeps one shortcut terminal per id in a locked static dictionary and checks an edited shortcut
 * against the others. ShortcutUpdated stores the terminal, collects other ids with the same
 * shortcut text and, if any, shows a warning box listing the edited shortcut and each clash.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Knows every shortcut setting by id and warns when an edited shortcut is already used by
    /// another one.
    /// </summary>
    public static class ShortcutRegistry
    {
        public interface IShortcutTerminal
        {
            string Id { get; }
            string Shortcut { get; }
            string Text { get; }
            bool IsGlobalShortcut { get; }
            bool IsPreLayoutShortcut { get; }
        }

        public static string duplicateString = "Duplicate shortcuts defined";
        public static string warning = "Warning";

        private static readonly Dictionary<string, IShortcutTerminal> terminals = new Dictionary<string, IShortcutTerminal>();

        /// <summary>A terminal registered again under the same id replaces the earlier one.</summary>
        public static void RegisterShortcutTerminal(IShortcutTerminal terminal)
        {
            lock (terminals)
            {
                terminals[terminal.Id] = terminal;
            }
        }

        /// <summary>The other terminals whose shortcut text equals this one's.</summary>
        private static List<IShortcutTerminal> Duplicates(IShortcutTerminal terminal)
        {
            List<IShortcutTerminal> result = new List<IShortcutTerminal>();
            // An unset shortcut never clashes with anything.
            if (string.IsNullOrEmpty(terminal.Shortcut))
                return result;
            lock (terminals)
            {
                foreach (IShortcutTerminal t in terminals.Values)
                {
                    // Shortcut texts are compared exactly as read at check time; the terminal's
                    // own id is skipped.
                    if (t.Id != terminal.Id && t.Shortcut == terminal.Shortcut)
                        result.Add(t);
                }
            }
            return result;
        }

        public static void ShortcutUpdated(IShortcutTerminal terminal)
        {
            // Registering first keeps the stored entry for this id current before the check.
            RegisterShortcutTerminal(terminal);
            List<IShortcutTerminal> duplicates = Duplicates(terminal);
            if (duplicates.Count == 0)
                return;
            // Gives, for example, "Duplicate shortcuts defined:", then "Save (Ctrl+S)" for the
            // edited shortcut and "Store (Ctrl+S)" for each clash.
            StringBuilder sb = new StringBuilder(duplicateString);
            sb.AppendLine(":");
            sb.AppendLine(terminal.Text + " (" + terminal.Shortcut + ")");
            foreach (IShortcutTerminal t in duplicates)
                sb.AppendLine(t.Text + " (" + t.Shortcut + ")");
            // The lock is already released when this modal box is shown.
            MessageBox.Show(sb.ToString(), warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
