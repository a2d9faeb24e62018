/*
 * Subscribes the operator to call events for the users listed in the operator's number-mapping
 * configuration. Init hooks the mapping's change event and an operator event listener's start
 * event, and both run SetMap. SetMap unsubscribes the previous user ID list, rebuilds it from the
 * config lines and subscribes again through the same handler. The maplist field carries the
 * subscribed IDs between runs so that the next unsubscribe matches them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    class cNumberMapping : FeatureComponent<cNumberMapping>
    {
        CallCenterUserProvider callcenteruserprovider;
        OperatorGenerator generator;
        OperatorConfig operatorconfig;

        OperatorSubscriptionHandler maplistener;
        UserProvider userprovider;
        List<string> maplist = new List<string>();

        public cNumberMapping()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<OperatorGenerator, cCallGenerator>();
            RequireBackendComponent<UserProvider, User.Components.cZUserProvider>();
            RequireFeatureComponent<OperatorConfig, cOperatorConfig>();
            RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
        }

        protected override void Init(out cNumberMapping data)
        {
            data = this;

            callcenteruserprovider = GetArgument<CallCenterUserProvider>();
            generator = GetArgument<OperatorGenerator>();
            userprovider = GetArgument<UserProvider>();
            operatorconfig = GetArgument<OperatorConfig>();

            operatorconfig.NumberMapping.NumbermappingChanged += NumberMapTextbox_TextChanged;

            maplistener = generator.OperatorSubscriptionHandler();
            OperatorEventListener lister = maplistener.NewOperatorEventListener(this);
            lister.ListenerStarted += CallEventProvider_ListenerStarted;

        }

        void NumberMapTextbox_TextChanged(object sender, EventArgs e)
        {
            SetMap();
        }

        void CallEventProvider_ListenerStarted(object sender, EventArgs e)
        {
            SetMap();
        }

        private void SetMap()
        {
            // unsubscribe
            maplistener.Unsubscribe(this, maplist);
            maplist.Clear();

            // Each line is comma separated: a non-empty first field, then a PBX id that must
            // resolve to a call center user, then one or more numbers. For "Reception, 200, 1000,
            // 1001" the front user is looked up by "200" and the numbers are "1000" and "1001".
            foreach (String map in operatorconfig.NumberMapping.Lines)
            {
                // RemoveEmptyEntries drops only zero-length fields. A field of spaces still counts
                // toward Length and is filtered out by the Trim checks that follow.
                string[] lines = map.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                if (lines.Length > 2 && !String.IsNullOrEmpty(lines[0].Trim()) && !String.IsNullOrEmpty(lines[1].Trim()))
                {
                    // get the user
                    CallCenterUser frontuser;
                    if (!callcenteruserprovider.SolveFromPBXId(lines[1].Trim(), out frontuser))
                        continue;

                    List<string> phonenumbers = new List<string>();

                    // get the fromnumbers
                    for (int i = 2; i < lines.Length; i++)
                    {
                        string number = lines[i].Trim();
                        if (!String.IsNullOrEmpty(number))
                            phonenumbers.Add(number);
                    }

                    if (phonenumbers.Count > 0)
                    {
                        // get the users
                        IList<Mod.User.User> users = userprovider.GetUsersFromPublicGroupDns(phonenumbers);

                        foreach (Mod.User.User u in users)
                        {
                            CallCenterUser user;
                            if (callcenteruserprovider.SolveFromDn(u.Dn, out user))
                            {
                                string key = user.UserID;

                                if (!maplist.Contains(key))
                                    maplist.Add(key);
                            }
                        }
                    }
                }
            }


            // Subscribes even when the rebuilt list is empty, after the unsubscribe at the top has
            // released the previous IDs.
            maplistener.Subscribe(this, maplist);

            StringBuilder sb = new StringBuilder();
            
            foreach (string s in maplist)
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append(s);
            }

            Log.LogOkMiddleLevel("Numbermapping", "CallGenerator.AddGroupPair: " + sb.ToString());
        }
    }
}
