/*
 * Supplies a constant process name for the mail client; the constructor accepts the controller and
 * language settings but registers no setting and stores neither.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Config {
	class MailClientProcess {
        public string ProcessName {
            get {
                return "notes.exe";
            }
        }

        public MailClientProcess(
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration,
            LanguageConfig langconf) {
        }
    }
}
