/*
 * Hooks double-clicks on the jabber presence column and, when BroadTouch is connected, opens a
 * chat with the clicked URI instead. It requires both components so that GetArgument can return
 * them in Init.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    public class cBroadTouchChat : FeatureComponent<BroadTouchChat>
    {
        private BroadTouch broadTouch;
        public cBroadTouchChat()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<JabberPresenceColumn, cJabberPresenceColumn>();
            RequireFeatureComponent<BroadTouch, cBroadTouch >();
        }

        protected override void Init(out BroadTouchChat data)
        {
            data = new BroadTouchChat();

            JabberPresenceColumn col = GetArgument<JabberPresenceColumn>();
            col.doubleClick += jabberColumn_doubleClick;

            broadTouch = GetArgument<BroadTouch>();

        }


        /// <summary>
        /// Marks the click handled only when a chat was started; when BroadTouch is not connected,
        /// handled is left as it was.
        /// </summary>
        private void jabberColumn_doubleClick(string uri, JabberPresenceColumn.Handled handled)
        {
            if (broadTouch.IsConnected)
            {
                broadTouch.Chat(uri);
                handled.Value = true;
            }
        }

    }
}
