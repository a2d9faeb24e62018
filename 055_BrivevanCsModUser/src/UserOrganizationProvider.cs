using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// The paths of organisation groups in the organisation section of the contact tree: the
    /// section's root text followed by the names of the groups from the top down to the group.
    /// The groups are read once.
    /// </summary>
    public class UserOrganizationProvider
    {
        private const string logId = "UserOrganizationProvider";
        private MsSqlHandler sqlhandler;
        private UserBaseProvider userbaseprovider;
        private Dictionary<string, OrganizationGroup> groups;

        public UserOrganizationProvider(MsSqlHandler sqlhandler, UserBaseProvider userbaseprovider)
        {
            this.sqlhandler = sqlhandler;
            this.userbaseprovider = userbaseprovider;
        }

        private Dictionary<string, OrganizationGroup> Groups
        {
            get
            {
                if (this.groups == null)
                {
                    var groups = new Dictionary<string, OrganizationGroup>(StringComparer.OrdinalIgnoreCase);
                    SqlCommand command = new SqlCommand("SELECT g.dn, g.display_name, (SELECT MIN(p.dn) FROM member_workset m INNER JOIN usr_workset p ON p.usr_id = m.group_id " +
                        "WHERE m.usr_id = g.usr_id AND p.usr_type_name = 'OrganizationGroup') FROM usr_workset g WHERE g.usr_type_name = 'OrganizationGroup'");
                    foreach (var group in this.sqlhandler.Request(command, r => new OrganizationGroup(r.GetString(0), r.GetString(1), r.IsDBNull(2) ? null : r.GetString(2))))
                    {
                        groups[group.Dn] = group;
                    }
                    this.groups = groups;
                }
                return this.groups;
            }
        }

        /// <summary>
        /// The path to the organisation group itself; empty when it is unknown.
        /// </summary>
        public void FindFullExpandOrganizationPath(string dn, out List<string> path, string rootText)
        {
            path = new List<string>();
            OrganizationGroup group;
            if (dn != null && this.Groups.TryGetValue(dn, out group))
            {
                this.AddPath(group, path, rootText);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "Unknown organization " + dn);
            }
        }

        /// <summary>
        /// The path to the group above the organisation group (the root for a top group); empty
        /// when it is unknown.
        /// </summary>
        public void FindAboveExpandOrganizationPath(string dn, out List<string> path, string rootText)
        {
            path = new List<string>();
            OrganizationGroup group;
            if (dn != null && this.Groups.TryGetValue(dn, out group))
            {
                OrganizationGroup parent;
                if (group.Membership != null && this.Groups.TryGetValue(group.Membership, out parent))
                {
                    this.AddPath(parent, path, rootText);
                }
                else
                {
                    path.Add(rootText);
                }
            }
        }

        private void AddPath(OrganizationGroup group, List<string> path, string rootText)
        {
            var names = new List<string>();
            var seen = new HashSet<string>();
            for (OrganizationGroup g = group; g != null && seen.Add(g.Dn);)
            {
                names.Insert(0, g.Name);
                OrganizationGroup parent = null;
                if (g.Membership != null)
                {
                    this.Groups.TryGetValue(g.Membership, out parent);
                }
                g = parent;
            }
            path.Add(rootText);
            path.AddRange(names);
        }
    }
}
