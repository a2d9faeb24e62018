namespace Brivevan.Cs.Mod.Operator.SystemEvents
{
    /// <summary>
    /// Event signifying that a user is now not observed and will no longer receive any calls
    /// </summary>
    public class UserServerStateNotObserved : OperatorEvent
    {
        /// <summary>
        /// User id of the user that is not being observed
        /// </summary>
        private string userid;

        /// <summary>
        /// User id of the user being observed
        /// </summary>
        public override string UserID
        {
            // Holds the user id given to the constructor, which lets the event reach the matching
            // user.
            get { return userid; }
        }

        /// <summary>
        /// Event type
        /// </summary>
        public override EventType EventType
        {
            // Reports ForceSubscribe, the same type as the observed event; the two events differ
            // only in the state that HandleEvent sets.
            get { return EventType.ForceSubscribe; }
        }

        /// <summary>
        /// Event signifying that a user is no longer observed 
        /// </summary>
        /// <param name="userid">user id for the user that is being observed</param>
        public UserServerStateNotObserved(string userid) 
        {
            this.userid = userid;
        }

        /// <summary>
        /// Method that is triggered when the event is recieved
        /// </summary>
        /// <param name="oUser">observed operator user that this event is about</param>
        internal override void HandleEvent(OperatorUser oUser)
        {
            // Only the server state is changed; calls, forwards and phone number stay as they
            // were.
            oUser.UserServerState = UserServerState.NotObserved;
        }
    }
}
