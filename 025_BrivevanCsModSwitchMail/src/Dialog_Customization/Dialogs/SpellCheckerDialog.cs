using System.Windows;
using SpiceLogic.HtmlEditorControl.Domain.BOs.UserOptions;

namespace Dialog_Customization.Dialogs
{
    /// <summary>
    /// The spell-check dialog the HTML editor opens: the options it checks by and every text in the
    /// agent's language, its title being the spell-check text.
    /// </summary>
    public class SpellCheckerDialog : Window
    {
        public SpellCheckOptions Options { get; set; }
        public string LanMisspelledWord { get; set; }
        public string LanNoReplacementWordSpecified { get; set; }
        public string LanAddToDictionary { get; set; }
        public string LanChars { get; set; }
        public string LanCurrentWord { get; set; }
        public string LanDelete { get; set; }
        public string LanDeleteDuplicates { get; set; }
        public string LanDuplicateWord { get; set; }
        public string LanFrom { get; set; }
        public string LanIgnoreAll { get; set; }
        public string LanIgnoreOnce { get; set; }
        public string LanMisspelled { get; set; }
        public string LanReplace { get; set; }
        public string LanReplaceAll { get; set; }
        public string LanReplaceWith { get; set; }
        public string LanReplacementWordLengthShouldNotExceed { get; set; }
        public string LanSpellCheck { get { return Title; } set { Title = value; } }
        public string LanWaitAlertMessage { get; set; }
        public string LanWord { get; set; }
    }
}
