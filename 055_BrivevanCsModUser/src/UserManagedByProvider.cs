/*
 * Supplies the manager shown in the managed-by grid column. Request answers from the base cache
 * via FromKey. On a miss it subscribes the user's dn and returns UserBase.Empty, and the Read
 * override later turns a batch of dns into dn/manager pairs with one query. The grid interface
 * methods all route to Request, and Clone builds a new instance over the same SQL handler and user
 * base provider.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// The manager of each user (usr_extended.manager, a directory dn), for the managed-by column.
    /// Managers are read in the background for the users asked for and cached; DataUpdate tells
    /// when new values are there.
    /// </summary>
    public class UserManagedByProvider : DataCacheProvider<string, UserBase>, IGridColumnDataProvider<User, UserBase>
    {
        private MsSqlHandler sqlhandler;
        private UserBaseProvider userbaseprovider;

        public UserManagedByProvider(MsSqlHandler sqlhandler, UserBaseProvider userbaseprovider)
        {
            this.sqlhandler = sqlhandler;
            this.userbaseprovider = userbaseprovider;
        }

        /// <summary>
        /// The base class consults this to tell whether reading is possible; it mirrors the
        /// handler's open state.
        /// </summary>
        protected override bool IsConnected
        {
            get { return this.sqlhandler.IsOpen; }
        }

        protected override UserBase DefaultValue
        {
            get { return UserBase.Empty; }
        }

        protected override KeyValuePair<string, UserBase>[] Read(string[] dns)
        {
            SqlCommand command = new SqlCommand();
            List<string> names = new List<string>();
            for (int i = 0; i < dns.Length; i++)
            {
                names.Add("@dn" + i);
                command.Parameters.AddWithValue("@dn" + i, dns[i]);
            }
            command.CommandText = "SELECT u.dn, ue.manager FROM usr_workset u INNER JOIN usr_extended ue ON u.usrExtendedID = ue.usr_id " +
                "WHERE ue.manager IS NOT NULL AND u.dn IN (" + string.Join(", ", names) + ")";
            return this.sqlhandler.Request(command, r => new KeyValuePair<string, UserBase>(r.GetString(0), this.userbaseprovider.GetUserBaseFromDn(r.GetString(1))));
        }

        /// <summary>
        /// The cached manager, or Empty while it is being read.
        /// </summary>
        public UserBase Request(User user)
        {
            UserBase manager;
            // A cached hit returns at once, without touching the database.
            if (this.FromKey(user.Dn, out manager))
            {
                return manager;
            }
            // Only this user's dn is subscribed. Empty stands in until the cache is filled, and
            // the base's DataUpdate signals when that happens.
            this.Subscribe(new string[] { user.Dn });
            return UserBase.Empty;
        }

        UserBase IGridColumnDataProvider<User, UserBase>.RequestPeriodsShown(User t)
        {
            return this.Request(t);
        }

        UserBase IGridColumnDataProvider<User, UserBase>.RequestForUpdate(User t, GridDataRequestArgs<User> e)
        {
            return this.Request(t);
        }

        /// <summary>
        /// Manager cells never expand into extra lines.
        /// </summary>
        int IGridColumnDataProvider<User, UserBase>.ExpandedLength(User t)
        {
            return 0;
        }

        IGridColumnDataProvider<User, UserBase> IGridColumnDataProvider<User, UserBase>.Clone()
        {
            return new UserManagedByProvider(this.sqlhandler, this.userbaseprovider);
        }
    }
}
