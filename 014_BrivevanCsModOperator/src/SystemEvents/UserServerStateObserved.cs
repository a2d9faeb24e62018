namespace Brivevan.Cs.Mod.Operator.SystemEvents
{
    /// <summary>
    /// Event signifying that a user is now observed and can receive calls
    /// </summary>
    public class UserServerStateObserved : OperatorEvent
    {
        /// <summary>
        /// Phone number of the user that is now observed
        /// </summary>
        private string phonenumber;

        /// <summary>
        /// User id of the user that is now observed
        /// </summary>
        private string userid;

        /// <summary>
        /// User id of the user being observed
        /// </summary>
        public override string UserID
        {
            get { return userid; }
        }

        /// <summary>
        /// Event type
        /// </summary>
        public override EventType EventType
        {
            // Reports ForceSubscribe, the same type as the not-observed event, so the state set in
            // HandleEvent is the only difference.
            get { return EventType.ForceSubscribe; }
        }

        /// <summary>
        /// Event signifying that a user is now observed 
        /// </summary>
        /// <param name="userid">user id for the user that is now being observed</param>
        /// <param name="phonenumber">phone number for the user that is now being observed</param>
        public UserServerStateObserved(string userid, string phonenumber) 
        {
            this.userid = userid;
            this.phonenumber = phonenumber;
        }

        /// <summary>
        /// Method that is triggered when the event is recieved
        /// </summary>
        /// <param name="oUser">observed operator user that this event is about</param>
        internal override void HandleEvent(OperatorUser oUser)
        {
            oUser.UserServerState = UserServerState.Observed;
            // The phone number from the event replaces the user's current number when the user
            // becomes observed.
            oUser.SetPhoneNumber(phonenumber);
        }
    }
}
