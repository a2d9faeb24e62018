namespace Brivevan.Cs.App.Zydesk.Features.Location
{
    #region Using Directives

    using System;

    using Brivevan.Cs.Lib.Configuration;
    using Brivevan.Cs.App.Zydesk.Features.Location.Config;
    using Brivevan.Cs.App.Zydesk.Ini;
    using Brivevan.Cs.App.Zydesk.Controller;

    #endregion

    /// <summary>
    /// Contains settings specific to the location feature.
    /// </summary>
    public class LocationSettings
    {
        #region Fields

        /// <summary>
        /// All fields are set only in the constructor, so an instance never changes after creation;
        /// nothing shown raises RunLocationChanged on a change.
        /// </summary>
        private StartupAuthentication authentication;
        private AuthLevel             authlevel;
        private AuthLevelConfig       authlevelconfig;
        private string                emailaddress;
        private string                password;
        /// <summary>
        /// Prompted and Remember are independent flags; any combination of the two can be passed
        /// in.
        /// </summary>
        private bool                  prompted;
        private bool                  remember;

        #endregion

        #region Events

        /// <summary>
        /// Event that is fired when the property RunLocation changes.
        /// </summary>
        public event EventHandler RunLocationChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the authentication type.
        /// </summary>
        public StartupAuthentication Authentication
        {
            get { return authentication; }
        }

        /// <summary>
        /// Gets the authentication level.
        /// </summary>
        public AuthLevel AuthLevel
        {
            get { return authlevel; }
        }

        /// <summary>
        /// Gets the AuthLevelConfig for the current AuthLevel.
        /// </summary>
        public AuthLevelConfig AuthLevelConfig
        {
            get { return authlevelconfig; }
        }

        /// <summary>
        /// Gets the emailaddress stored in zydesk.ini.
        /// </summary>
        public string EmailAddress
        {
            get { return emailaddress; }
        }

        /// <summary>
        /// Gets the password stored in zydesk.ini.
        /// </summary>
        public string Password
        {
            get { return password; }
        }

        /// <summary>
        /// Gets whether zydesk prompted the user for login credentials at startup.
        /// </summary>
        public bool Prompted
        {
            get { return prompted; }
        }

        /// <summary>
        /// Gets whether the user has marked the use-login-information-from-now-on checkbox.
        /// </summary>
        public bool Remember
        {
            get { return remember; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="authentication">The authentication to be used.</param>
        /// <param name="emailaddress">The emailaddress stored in zydesk.ini.</param>
        /// <param name="password">The password stored in zydesk.ini.</param>
        /// <param name="authlevel">The authentication level to be used.</param>
        /// <param name="authlevelconfig">The AuthLevelConfig to be used.</param>
        /// <param name="prompted">Whether zydesk must prompt the user for login credentials at startup.</param>
        /// <param name="remember">Whether the login credentials are to be stored.</param>
        public LocationSettings(StartupAuthentication authentication, string emailaddress, string password, AuthLevel authlevel, AuthLevelConfig authlevelconfig, bool prompted, bool remember)
        {
            // Values are stored exactly as passed, so null strings or a null config stay null here
            // and reach every getter unchanged.
            this.emailaddress     = emailaddress;
            this.password         = password;
            this.authentication   = authentication;
            this.authlevel        = authlevel;
            this.authlevelconfig  = authlevelconfig;
            this.prompted         = prompted;
            this.remember         = remember;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the RunLocationChanged event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnRunLocationChanged(EventArgs e)
        {
            // Reads the delegate field twice; a handler removed on another thread between the test
            // and the call would leave a null invocation.
            if (RunLocationChanged != null)
            {
                // Handlers run synchronously on the calling thread in subscription order, and an
                // exception in one stops the rest.
                RunLocationChanged(this, e);
            }
        }

        #endregion
    }
}
