namespace Brivevan.Cs.Mod.User.InnerTypes
{
    /// <summary>
    /// Members are numbered from 0 in declaration order, so inserting or reordering changes their
    /// numbers.
    /// </summary>
    public enum SyncName
    {
        BroadWork,
        Custom,
        CustomGroup,
        Domino,
        Exchange,
        NA,
        ZyDesk,
        AD,
        ADGlobalContacts,
        ADPublicFolder,
        // name ZyDesk's calendar column uses
        Cal_Rooms = 10,
        // the custom users directory, as the user editor names it
        Brivevan_Custom_Users_Directory = Custom,
    }
}
