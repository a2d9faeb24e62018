/*
 * Exposes the auto-update path as the zyDeskUpdate entry of the interfaces configuration, read
 * anew from the ConfReader every time Path is read.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Config
{
    public class AutoUpdate
    {
        private ConfReader confreader;

        public string Path
        {
            get
            {
                var interfConf = Extension.GetInterfacesConfig(confreader);

                return interfConf[ConfInterfaces.zyDeskUpdate];
            }
        }

        public AutoUpdate(ConfReader confreader)
        {
            this.confreader = confreader;
        }
    }
}
