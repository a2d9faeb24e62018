namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    /// <summary>
    /// Position groups for items within a menu.
    /// </summary>
    public enum MenuStripItemPosition
    {
        TOP,

        UPPER,

        MIDDLE,

        LOWER,

        BOTTOM
    }

    /// <summary>
    /// Menus an item may be added to; underscore names a submenu.
    /// </summary>
    public enum MenuStripPath
    {
        File,

        Edit,

        Actions,

        Layouts,

        Layouts_Grids,

        Views,

        Components,

        Components_Toolbars,

        Help,

        Debugging
    }

    public enum ToolStrips
    {
        Windows
    }
}
