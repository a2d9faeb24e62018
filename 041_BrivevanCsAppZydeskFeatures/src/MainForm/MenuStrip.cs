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

        BOTTOM,

        /// <summary>Names the plug-ins use for the top of a menu.</summary>
        First = TOP,

        Header = TOP,

        /// <summary>After the items already in the menu (the caller leads with a separator).</summary>
        MSIP_AFTER_ITEM_WITH_NAME = BOTTOM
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

        Debugging,

        /// <summary>The user's actions menu under the names the plug-ins use.</summary>
        UserMenu = Actions,

        /// <summary>This version's main window has no Tools menu: tool items go to Actions.</summary>
        Tools = Actions,

        MSP_TOOLS = Actions
    }

    public enum ToolStrips
    {
        Windows
    }
}
