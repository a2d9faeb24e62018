/*
 * Loads the standard email messages for a profile through Config.GetStandardMessages and keeps
 * them in StandardMessageList. MessagesChanged is raised when a successful result replaces the
 * list. Messages turns the stored entries into numbered display strings on each read.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.SwitchMail
{
    public class StandardEmailMessageManager
    {
        public event EventHandler MessagesChanged;
        Config Config { get; }

        List<KnowledgeBaseMessage> StandardMessageList = new List<KnowledgeBaseMessage>();
        static string logId = "StandardEmailMessageManager";

        public StandardEmailMessageManager(int profileId, Config config)
        {
            Config = config;
            InitKnowledgeMessages(profileId);
        }

        void InitKnowledgeMessages(int profileId)
        {
            // The list is replaced only in this callback and only when result.Ok is true. On
            // failure the earlier list (empty at first) stays, and a warning is logged.
            Config.GetStandardMessages(StandardMessages.ProfileEmail, profileId, (GateKeeperResult result,List<KnowledgeBaseMessage> stdMsg)=>
                {
                    if (result.Ok)
                    {
                        StandardMessageList = stdMsg;
                        OnMessagesChanged();
                    }
                    else
                    {
                        Log.LogWarningLowLevel(logId,$"InitKnowledgeMessages. result = {result}");                                             
                    }
                });

            OnMessagesChanged();
        }

        public string MessageSeparator =>  ": \r\n";

        /// <summary>
        /// A new list is built on every get, so changes to it do not reach StandardMessageList.
        /// </summary>
        public List<string> Messages
        {
            get
            {
                var list = new List<string>();
                foreach (KnowledgeBaseMessage kb in StandardMessageList)
                {
                    // Position is shown one higher. For example, Position 0, DisplayName
                    // "Greeting" and Message "Hello" give "1: Greeting: \r\n Hello".
                    list.Add($"{ kb.Position + 1}: { kb.DisplayName}{MessageSeparator} {kb.Message}");
                }
                return list;
            }
        }

        void OnMessagesChanged()
        {
            MessagesChanged?.Invoke(this, EventArgs.Empty);
        }
        
    }
}
