/*
 * Localised strings for the switch plug-in's main screens: the task pane group boxes, the
 * multi-login and login forms, the quick-start buttons, status bar messages and warnings, action
 * error descriptions and mode-switch labels. Every member is a read-only string. Regions only
 * group members for reading; they have no effect on the interface contract.
 */
namespace Brivevan.Cs.Mod.Switch {
    /// <summary>
    /// user settings interface
    /// </summary>
    public interface ILanguageConfig {


        #region task pane view/odviews
        /// <summary>
        /// Captions for the connect group box and the agent's own extension and trunk keys.
        /// </summary>
        string GroupBoxConnect { get; }
        string GroupBoxOwn {
            get;
        }
        string GroupBoxOwnExtensionKey {
            get;
        }
        string GroupBoxOwnTrunkKey {
            get;
        }
        #endregion

        #region login form
        /// <summary>
        /// Title and text pairs for the multi-login prompts and for termination dialogs. The
        /// termination dialogs cover both a multi-login ending and a remote exit.
        /// </summary>
        string ContinueMultiLoginText { get; }
        string ContinueMultiLoginTitle { get; }
        string MultiLoginTextAnotherLogin { get; }
        string MultiLoginTextContinue { get; }

        string MultiLoginContactCenter { get; }
        string MultiLoginServiceCenter { get; }
        string MultiLoginAttendantConsole { get; }
        string MultiLoginMobile { get; }
        string MultiLoginText { get; }
        string MultiLoginTitle { get; }
        string MultiLoginTerminateTitle { get; }
        string MultiLoginTerminateText { get; }
        string RemoteExitTerminateTitle { get; }
        string RemoteExitTerminateText { get; }
        #endregion

        #region quickstart panel
        string GroupBoxLoggedIn { get; }
        /// <summary>
        /// Each button has two labels, one for each state it toggles between: connect or
        /// disconnect, and pause or resume.
        /// </summary>
        string ButtonConnectConnect { get; }
        string ButtonConnectDisconnect { get; }
        string ButtonPausePause { get; }
        string ButtonPauseResume { get; }
        #endregion

        #region status bar
        /// <summary>
        /// Warnings about logging out or going offline as the last user or with active calls, then
        /// progress and result texts for connecting, dialling and transferring.
        /// </summary>
        string WarningLastUserLogout { get; }
        string WarningLastUserLogoutCaption { get; }
        string WarningCallInPrivateQueue { get; }
        string WarningLastUserAndPrivateQueueLogout { get; }
        string WarningLastUserAndPrivateQueue { get; }
        string WarningLastUserExit { get; }
        string WarningLastUserOffline { get; }
        string WarningLastUserAnd { get; }
        string WarningLastUserAdditionalQueues { get; }
        string WarningActiveCallsUserLogout { get; }
        string WarningActiveCallsUserLogoutCaption { get; }
        string WarningServerConnectionReconnected { get; }
        string WarningServerConnectionDisconnected { get; }
        string WarningServerConnectionTitle { get; }
        string WarningConnectionLost { get; }
        string DialTrying { get; }
        string DialFailed { get; }
        string DialSucceeded { get; }
        string UnknownNumber { get; }
        string NotAnswered { get; }
        string Busy { get; }
        string TransferTrying { get; }
        string TransferFailed { get; }
        string TransferSucceeded { get; }
        string Disconnected { get; }
        string Closed { get; }
        string Connecting { get; }
        string Connected { get; }
        string ConnectFailed { get; }
        string ConnectTimeout { get; }
        string Reconnecting { get; }
        string LoginFailed { get; }
        string TerminateApplication { get; }
        string LoginDisabledNoValidExtension { get; }
        string LoggedIn { get; }
        string LoggedOff { get; }
        string InternalError { get; }
        string MultiLogoutTimedOut { get; }
        string Warning { get; }

        string YouHaveBeenLoggedOff {
            get;
        }
        #endregion

        #region error description
        /// <summary>
        /// These nine texts share their names, minus the ErrDesc prefix, with the members of
        /// IStateActionDescString. StateActionDesc values such as NotPossibleWithChat have no text
        /// here.
        /// </summary>
        string ErrDescNotPossibleWithCallOnHold { get; }
        string ErrDescNotPossibleWithIncomingTransferChannel { get; }
        string ErrDescNotPossibleWithoutACall { get; }
        string ErrDescNotPossibleWithoutACallOnHold { get; }
        string ErrDescNotPossibleWithOutgoingCall { get; }
        string ErrDescNotPossibleWithOutgoingCallOnHold { get; }
        string ErrDescNotPossibleWithOutgoingTransferChannel { get; }
        string ErrDescNotLoggedIn { get; }
        string ErrDescNotPossibleWithNonTalkingCallback { get; }

        #endregion
        
        //For followme and return back to normal mode
        string FollowMe { get; }
        /// <summary>
        /// Labels for switching between follow-me and normal mode.
        /// </summary>
        string ReturnToNormalMode { get; }

        //For cofigured user, to enable setting active when inactive
        string SetActiveFromInactive { get; }

        /// <summary>
        /// Label for the administrator role.
        /// </summary>
        string Administrator { get; }

    }
}
