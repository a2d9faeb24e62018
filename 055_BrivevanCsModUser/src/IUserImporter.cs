/*
 * Contract for a user source that loads data, maps ids to User, lists visible users, creates and
 * deletes entries and raises UsersChanged.
 */
namespace Brivevan.Cs.Mod.User
{
    using Brivevan.Cs.Mod.User.InnerTypes;
    using System;
    using System.Collections.Generic;

    public interface IUserImporter
    {
        event EventHandler UsersChanged;

        string CreateNew(string displayname);

        void Delete(string dn);

        bool HasData { get; }

        SyncName SyncName { get; }

        IEnumerable<string> UserGroupDNs { get; }

        void LoadData();

        User Transform(int id);

        User[] AllVisibleUsers();
    }

}
