using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    #region delegates, enumerations, event arguments

    /// <summary>
    /// Each value equals its documented activity code: First = 1 through Sixth = 6 and Resume = 7,
    /// with Suspend 0 and Final 8. Inserting members shifts these codes.
    /// </summary>
    public enum LayoutFamily
    {
        Suspend,
        /// <summary>
        /// Activity code '1' :: PreSetValues
        /// </summary>
        First,
        /// <summary>
        /// Activity code '2' :: LayoutCreate
        /// </summary>
        Second,
        /// <summary>
        /// Activity code '3' :: LayoutItemPreUpdate
        /// </summary>
        Third,
        /// <summary>
        /// Activity code '4' :: LayoutItemUpdate
        /// </summary>
        Fourth,
        /// <summary>
        /// Activity code '5' :: LayoutItemPostUpdate
        /// </summary>
        Fifth,
        /// <summary>
        /// Activity code '6' :: LayoutFinalized
        /// </summary>
        Sixth,
        /// <summary>
        /// Activity code '7' :: PostSetValues
        /// </summary>
        Resume,
        /// <summary>
        /// When all family members are updated. 
        /// Adjust positions.
        /// Adjust visibility.
        /// Adjust z-order.
        /// </summary>
        Final,
        /// <summary>
        /// Choice of the main view; it comes first, so windows dock into the chosen view.
        /// </summary>
        VIEW = First,
        /// <summary>
        /// Child windows: docking, the step LoadState reports for Second.
        /// </summary>
        Form = Second,
        // The families ZyDesk's windows, grid columns and tool strip buttons name.
        ZyDesk = Second,
        Gant = Fourth,
        Gantt = Fourth,
        MainGantt = Fourth,
        Time = Fourth,
        Available = Fourth,
        GROUPTREE_SIZE = Fourth,
        Button = Fifth,
        // The families the switch plug-in (038) names: its windows, the contact-centre form's snapping,
        // the last-links grid columns and its tool strip buttons.
        Window = Second,
        SpecialUI_Instance = Sixth,
        SpecialUI_1 = Fourth,
        Application_V03 = Fifth,
        // The other families ZyDesk names: the main window first, then the calendar, grid and
        // component items, the tool strips after them and the unique items last.
        MainForm = First,
        MAINFORM = First,
        UserClient = First,
        Calendar = Fourth,
        General = Fourth,
        Public = Fourth,
        STANDARD = Fourth,
        Account = Fourth,
        Component = Fourth,
        MOVABLE = Fifth,
        TOOLSTRIP = Fifth,
        UNIQUE = Sixth,
        END_UNIQUE = Final,
        // The grid columns of the Sametime (001) and OCS (034) plug-ins.
        Unlocked = Fourth,
        LYT_LYNC_GANTSET = Fourth
    }

    public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);

    public delegate void LayoutCreateEventHandler(object sender, LayoutCreateEventArgs e);

   #endregion
}
