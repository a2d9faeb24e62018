namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// The standard dialogs (MdiMessageBox). Before the main window exists they centre on the
    /// screen, and their button texts come from the language component (cFormsLanguage), so Init
    /// has nothing to prepare; Program calls it before the components start.
    /// </summary>
    public static class Prompt
    {
        public static void Init()
        {
        }
    }
}
