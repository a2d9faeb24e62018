/*
 * Shows users in a data tree and limits it to what a UserBaseProvider holds, taking the provider's
 * lock around each lookup. SetUserBaseProvider must be called first; until then FilterNode returns
 * false for every node. On selection, the chosen users are filtered the same way before the base
 * class receives them, so handlers further on see only known users.
 */
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.Form;

using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;
    public class GroupTree : DataTree<User>
    {
        /// <summary>
        /// Set only through SetUserBaseProvider, and null until then.
        /// </summary>
        UserBaseProvider userbaseprovider;

        public GroupTree()
        {
        }

        public void SetUserBaseProvider(UserBaseProvider userbaseprovider)
        {
            this.userbaseprovider = userbaseprovider;
        }

        /// <summary>
        /// True only for nodes whose identifier the provider does not hold, except the DN_ESCAPE
        /// node. False while no provider is set; otherwise the lock is taken before the provider is queried.
        /// </summary>
        protected override bool FilterNode(DataTreeNode node)
        {
            if (userbaseprovider == null)
                return false;
            using (userbaseprovider.RequireLock())
                return userbaseprovider != null &&
                    !userbaseprovider.ContainsDn(node.Identifier) &&
                    node.Identifier != "DN_ESCAPE";
        }

        protected override void OnDataSelected(DataTreeNode node, User[] coll, SelectActionType action)
        {
            List<User> returnList = new List<User>();
            using (userbaseprovider.RequireLock())
            {
                // Under the queue node every non-null user passes, with no provider lookup.
                if (node.Identifier == "CN=QUEUE")
                {
                    for (int i = 0; i < coll.Length; i++)
                        if (coll[i] == null)
                            continue;
                        else
                            returnList.Add(coll[i]);
                }
                else
                {
                    // Because && binds tighter than ||, a user is kept when the provider holds its
                    // Dn, or when its Dn is DN_ESCAPE whatever the provider holds.
                    for (int i = 0; i < coll.Length; i++)
                        if (coll[i] == null)
                            continue;
                        else if (userbaseprovider != null &&
                                userbaseprovider.ContainsDn(coll[i].Dn) ||
                                coll[i].Dn == "DN_ESCAPE")
                            returnList.Add(coll[i]);
                }
            }

            Log.LogOkLowLevel("GroupTree", "OnDataSelected. OnDataSelected Node = " + node);
            // The base class receives the filtered array, which may be empty if no user passed.
            base.OnDataSelected(node, returnList.ToArray(), action);
        }
    }
}
