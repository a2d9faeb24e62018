/*
 * Registers an already built AppConversation as a pre-component; Init hands out that same instance
 * as the component's data.
 */
namespace Brivevan.Cs.App.Zydesk.Controller.Components
{
    class cAppConversation : PreComponent<AppConversation>
    {
        private AppConversation appc;
        public cAppConversation(AppConversation appc)
        {
            this.appc = appc;
        }
       
        protected override void Init(out AppConversation data)
        {
            data = appc;
        }
    }
}
