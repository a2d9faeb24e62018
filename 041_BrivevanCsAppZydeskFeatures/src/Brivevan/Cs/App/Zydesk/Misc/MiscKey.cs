using System;

namespace Brivevan.Cs.App.Zydesk.Misc
{
    /// <summary>
    /// Keys for local client settings; comments give the stored value type where known.
    /// </summary>
    internal enum MiscKey
    {
        /// <summary>
        /// Autoupdate_Path and Autoupdate_Version_DB hold the auto update location and database
        /// version.
        /// </summary>
        Autoupdate_Path,

        Autoupdate_Version_DB,

        /// <summary>
        /// The client version the auto update offers; nothing in this program writes it.
        /// </summary>
        Autoupdate_Version_VTM,

        Supervisor_Enabled,

        /// <summary>
        /// Startup_PromptLocationForm decides whether the location form is prompted at startup.
        /// </summary>
        Startup_PromptLocationForm,

        /// <summary>
        /// Holds a StartupAuthentication value.
        /// </summary>
        Startup_AuthenticationMethod,

        Language_Proxy,

        Login_EmailAddress,

        /// <summary>
        /// Login_Password and Unified_Login_Password are stored setting values, so read and write
        /// them together with their email keys.
        /// </summary>
        Login_Password,

        Login_LastProfile,

        /// <summary>
        /// Bool
        /// </summary>
        Login_Remember,

        // Tunnels                     
        Tunneled_DBAdr,

        Tunneled_DBPort,

        Tunneled_StatDBAdr,

        Tunneled_StatDBPort,

        /// <summary>
        /// Bool
        /// </summary>
        Unified_UsingTunnel,

        Unified_Login_EmailAddress,

        Unified_Login_Password,

        /// <summary>
        /// Bool
        /// </summary>
        Unified_Login_As_Admin,

        Unified_Login_Selected_Profile_Id,

        Environment_Language,

        /// <summary>
        /// Holds an AuthLevelConfig value.
        /// </summary>
        Environment_AuthLevelConfig,

        /// <summary>
        /// Bool
        /// </summary>
        Environment_AutoRestartEnabled,

        /// <summary>
        /// Int
        /// </summary>
        Switch_Logger_CurrentDay,

        /// <summary>
        /// Int
        /// </summary>
        Switch_Logger_TotalCalls,

        /// <summary>
        /// Double
        /// </summary>
        Switch_Logger_TotalSeconds,

        /// <summary>
        /// Sound device names for the ring sound and the softphone.
        /// </summary>
        Switch_Sounddevice_Ringsound,

        Switch_Sounddevice_Softphone,

        Device_Capture_Device_Name,

        Device_Playback_Device_Name,

        /// <summary>
        /// Feedback keys track login count, last seen version and whether the user was prompted
        /// already.
        /// </summary>
        Feedback_Login_Count,

        Feedback_Last_ZyDeskVersion,

        Feedback_HasPrompted,
    }
}
