/*
 * Loads the chat standard messages for a profile from the gatekeeper config service and turns them
 * into numbered display strings for a quick-message list. The constructor starts the load. The
 * callback replaces the stored list and raises MessagesChanged. The Messages getter rebuilds its
 * strings from whatever list is current, so listeners should read Messages again after each event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.SwitchChat
{
    public class StandardChatMessageManager
    {
        public event EventHandler MessagesChanged;

        private Lib.Net.GateKeeper.services.Config Config { get; }
		// hold the standard messages so the positions could be made available 
        private List<KnowledgeBaseMessage> StandardMessageList = new List<KnowledgeBaseMessage>();


        public StandardChatMessageManager(int profileId, Lib.Net.GateKeeper.services.Config config)
        {
            this.Config = config;

            InitKnowledgeMessages(profileId);
        }


        private void InitKnowledgeMessages(int profileId)
        {
            Lib.Net.GateKeeper.services.StandardMessages type = Lib.Net.GateKeeper.services.StandardMessages.Chat;
            Config.GetStandardMessages(type, profileId, (GateKeeperResult result, List<KnowledgeBaseMessage> stdMsg) =>
            {
                if (result.Ok)
                {
                    this.StandardMessageList = stdMsg;
                    OnMessagesChanged();
                }
                else
                {
                    // On failure the previous list, initially empty, stays in place and no second
                    // event is raised.
                    Log.LogWarningLowLevel(logId, string.Format("InitKnowledgeMessages. result = {0}", result));
                }
            });
            // Raised right after the request is made. If the callback has not run by then,
            // listeners read the still-empty list, and a successful load raises the event a second
            // time.
            OnMessagesChanged();
        }

        public string MessageSeparator { get { return ": \r\n"; } }

        public List<string> Messages
        {
            get
            {
                //Whenever Messages is called the messages are complied to a list of rdy to be inserted to the Quickmesseges view
                List<string> returnList = new List<string>();
                foreach (KnowledgeBaseMessage stdMsg in this.StandardMessageList)
                {
                    // Position is shown one-based. A message at Position 0 named Greeting with
                    // text Hi becomes "1: Greeting: \r\n Hi", with the separator's line break
                    // between the name and the text.
                    returnList.Add(string.Format("{0}: {1}{2} {3}", stdMsg.Position + 1 , stdMsg.DisplayName, this.MessageSeparator, stdMsg.Message));
                }
                return returnList;
            }
        }

        private void OnMessagesChanged()
        {
            MessagesChanged?.Invoke(this, EventArgs.Empty);
        }

        
        #region logging
        private static string logId = "StandardChatMessageManager";
        #endregion
    }
}
