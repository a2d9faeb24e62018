/*
 * Keys for skin properties: colors, fonts, sizes and borders for the main window, grids,
 * calendars, tabs, dial pad and switch contact-centre panels. No member has an explicit value, so
 * each takes its declaration position, from Name at 0 to SwitchContactCenterLoggedOutBackColor at
 * 120. An unset SkinIdentifiers therefore reads as Name.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Skins
{
    public enum SkinIdentifiers
    {
        Name,
        /// <summary>
        /// BackColor is its own key, apart from the Top/Bottom pairs that follow; BackColor is 1,
        /// and BackColorTop and BackColorBottom are 2 and 3, so each must be requested separately.
        /// </summary>
        BackColor,
        BackColorTop,
        BackColorBottom,
        DisabledBackColorTop,
        DisabledBackColorBottom,
        HoverBackColorTop,
        HoverBackColorBottom,
        PressedBackColorTop,
        PressedBackColorBottom,
        CheckedBackColorTop,
        CheckedBackColorBottom,
        ContentPanelBackColor,
        MainMenuStripBackColor,
        MainMenuStripFont,
        ViewPadding,
        ToolStripBackColor,
        BorderWidthDocked,
        BorderWidthUndocked,
        BorderWidthDockstripped,
        BorderColorUndocked,
        BorderColorDockedActive,
        BorderColorDockedInactive,
        HeaderActiveForeColor,
        HeaderInActiveForeColor,
        HeaderActiveDarkBackColor,
        HeaderInActiveDarkBackColor,
        HeaderActiveLightBackColor,
        HeaderInActiveLightBackColor,
        DockStrippedHeaderBackDarkColor,
        DockStrippedHeaderBackLightColor,
        DockStrippedHeaderForeColor,
        DockStrippedBorderColor,
        FooterBackColor,
        FooterForeColor,
        HeaderBackColor,
        /// <summary>
        /// Numbered pairs such as SplitterColor1/SplitterColor2, and later BackColorRow1/2 and
        /// Color1/2, are distinct keys; one value is never looked up through the other.
        /// </summary>
        SplitterColor1,
        SplitterColor2,
        HeaderBorderColor,
        BackColorRow1,
        BackColorRow2,
        SelectionColor,
        FocusColor,
        SelectionMode,
        RowHeight,
        GridFont,
        HeaderFont,
        TimeContextMenuFont,
        Seperation,
        GroupTreeFont,
        BackColorAsParent,
        BackColorMonth,
        BackColorHeader,
        BackColorSelected,
        BackColorHighlight,
        LinesColor,
        RectColorToday,
        RectColorMouse,
        FontText,
        TextColorDays,
        TextColorDaysOther,
        TextColorSelected,
        TextColorWeekdays,
        TextColorWeekend,
        TextColorWeeknumbers,
        DaySize,
        ItemSubjectFont,
        ItemSubjectOffsetY,
        ItemSubjectHeight,
        UserDetailsDisplaynameFont,
        UserDetailsDetailsFont,
        DetailsFont,
        SearchFont,
        PhoneCallFont,
        Font,
        InfoFont,
        AlertingColor,
        LookitColor,
        ForeColor,
        TextColor,
        ColorSteps,
        HourLinesColor,
        DayLinesColor,
        FrameColor,
        TabBackColor,
        TabFrameColor,
        TabHoverColor,
        TabProgressFiftyPercent,
        TabProgressHundredPercent,
        CalendarHeaderDateFont,
        CalendarHeaderHourFont,
        CalendarHeaderForeColor,
        CornerRadius,
        CallingColor,
        InCallColor,
        TabAlignment,
        Height,
        Color1,
        Color2,
        LoggedInForeColor,
        LoggedOutForeColor,
        LoggedInBackColor,
        /// <summary>
        /// LoggedOutBackColor is 102; SwitchContactCenterButton, just after it, is 103.
        /// </summary>
        LoggedOutBackColor,
        /// <summary>
        /// The switch plug-in's contact-centre buttons (styled with the dial-pad keys) and panel.
        /// </summary>
        SwitchContactCenterButton,
        /// <summary>
        /// DialPadButtonFont is 104, and each member ending in 2 directly follows its base key; for
        /// example, DialPadButtonBackColor is 106 and DialPadButtonBackColor2 is 107.
        /// </summary>
        DialPadButtonFont,
        DialPadButtonForeColor,
        DialPadButtonBackColor,
        DialPadButtonBackColor2,
        DialPadButtonDisabledBackColor,
        DialPadButtonDisabledBackColor2,
        DialPadButtonHoverColor,
        DialPadButtonHoverColor2,
        DialPadButtonPressColor,
        DialPadButtonPressColor2,
        DialPadButtonCheckedColor,
        DialPadButtonCheckedColor2,
        DialPadButtonCornerRadius,
        /// <summary>
        /// These four repeat the names of LoggedInForeColor through LoggedOutBackColor (99 to 102)
        /// under separate keys, 117 to 120, so setting one group leaves the other untouched.
        /// </summary>
        SwitchContactCenterLoggedInForeColor,
        SwitchContactCenterLoggedOutForeColor,
        SwitchContactCenterLoggedInBackColor,
        SwitchContactCenterLoggedOutBackColor
    }
}
