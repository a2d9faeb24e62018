// Stand-in for the Windows API Code Pack's TaskbarManager, as used by 038 TaskbarAgentStatus.
// There is no Windows taskbar here: the manager keeps the overlay icon and its accessibility text
// that were set last, which is all a taskbar button shows of them.
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        public static TaskbarManager Instance { get { return instance; } }

        public Icon OverlayIcon { get; private set; }
        public string OverlayAccessibilityText { get; private set; }

        public void SetOverlayIcon(Icon icon, string accessibilityText)
        {
            OverlayIcon = icon;
            OverlayAccessibilityText = accessibilityText;
        }
    }
}
