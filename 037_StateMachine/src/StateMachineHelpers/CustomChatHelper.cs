using System;
using Brivevan.Cs.Lib.Data;
using StateMachine.StateMachineEvents;

namespace StateMachine.StateMachineHelpers
{
    public  class CustomChatHelper
    {
        #region Private Member Variables
        private const string logId = "CustomChatHelper";

        private StateMachine stateMachine;
        /// <summary>
        /// Substituted for every "$token$" in the chat URI when it is opened.
        /// </summary>
        private Guid AgentGuid;
        private string customChatUri = string.Empty;
        /// <summary>
        /// Set before the page is opened so later state changes never open it again, even if the
        /// launch fails.
        /// </summary>
        private bool customChatUriOpened = false;
        #endregion


        #region Constructor

        public CustomChatHelper(StateMachine stateMachine, string customChatUri, Guid agentGuid)
        {
            this.stateMachine = stateMachine;
            this.customChatUri = customChatUri;
            this.AgentGuid = agentGuid;

            // With no URI the handler is never attached, so no chat page is ever opened.
            if (!string.IsNullOrEmpty(customChatUri))
                stateMachine.StateChanged += StateMachine_StateChanged;

        }

        #endregion


        #region Event Handlers

        /// <summary>
        /// Opens the custom chat url the first time the user is logged in with a custom chat extension
        /// </summary>
        private void StateMachine_StateChanged(object sender, StateChangedEventArgs e)
        {
             // Fires only on the first state that is both logged in and has a custom chat
             // extension; later logins are ignored.
             if ( !customChatUriOpened && e.State.LoggedIn && !string.IsNullOrEmpty(e.State.CustomChatExtension) )
            {
                customChatUriOpened = true; // flag to tell us if the a custom chat has been raised
                
                OpenUrl();
            }
        }
        
        /// <summary>
        /// Looks up the install path of Chrome in the registry
        /// </summary>
        /// <returns> Returns the path of chrome.exe, or null if Chrome isn't installed</returns>
        private string GetChromePath()
        {
            // Read the App Paths key, if the key is not present, then the application isn't installed
            string chromeInstallPath;

            // Reads from the local machine hive, so a per-user Chrome install is not found and the
            // default browser is used.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\chrome.exe");

            if (key != null)
            {
                // The default value of the App Paths key holds the full path to chrome.exe.
                chromeInstallPath = key.GetValue(null).ToString();
                return chromeInstallPath;
            }
            else
                return null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method to open the url if the user has a custom extention
        /// </summary>
        private void OpenUrl()
        {
            try
            {
                System.Diagnostics.Process browserProcess = new System.Diagnostics.Process();
                // Every occurrence is replaced, e.g. "chat?t=$token$" becomes "chat?t=" followed
                // by the agent GUID.
                var uri = customChatUri.Replace("$token$", AgentGuid.ToString());

                var chromePath = GetChromePath();
                // Without Chrome the URI alone is started, which the shell hands to the default
                // browser.
                if (chromePath == null)
                    browserProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(uri);
                else
                    browserProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(chromePath, uri);

                browserProcess.Start();
            }
            catch (Exception ex)
            {
                // Logs the URI before token substitution, so the agent GUID does not appear in the
                // log.
                Log.LogExceptionTopLevel(logId, "LookupRequest. Could not connect with url (" + customChatUri + ")", ex);
            }
        }
        #endregion
    }
}
