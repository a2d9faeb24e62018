namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Special version of a user class just for persisting user info for conference room
    /// </summary>
    public class Room : UserBase
    {
        /// <summary>
        /// Id 0 marks an empty room, the same Id that UserBase.Empty carries.
        /// </summary>
        public bool IsEmptyRoom
        {
            get { return Id == 0; }
        }

        public Room(int id, string dn, string displayname) :
            base(id, dn, displayname, string.Empty, InnerTypes.SyncName.NA, InnerTypes.SyncName.NA, Lib.Net.Mail.UsrTypeName.ConferenceRoom, InnerTypes.PhoneType.None)
        { }
    }
}
