namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Call queue entry of the directory, as the queues section of the contact tree shows it.
    /// </summary>
    public class Queue : UserBase
    {
        /// <summary>
        /// Id 0 marks an empty queue, such as the section root.
        /// </summary>
        public bool IsEmptyQueue
        {
            get { return this.Id == 0; }
        }

        public Queue(int id, string dn, string displayname)
            : base(id, dn, displayname, string.Empty, InnerTypes.SyncName.NA, InnerTypes.SyncName.NA, Lib.Net.Mail.UsrTypeName.Queue, InnerTypes.PhoneType.None) { }
    }
}
