/*
 * Groups the mail feature's settings into six sections: current client, autofill, out-of-office,
 * client process, internal client and appointment creation. Each section is built from the same
 * configurator controller and language configuration and exposed through a read-only property.
 * Components take this one object and reach into the section they need, for example the selected
 * client through Current.Terminal or the out-of-office URL through OutOfOffice.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Config
{
    class MailClientConfig
    {
        Current current;
        OutOfOffice outofoffice; 
        MailClientProcess clientprocess;
        InternalClient internalClient;
        Autofill autofill;
        ShowCreateAppointment showCreateAppointment;

        public Current Current
        {
            get
            {
                return current;
            }
        }

        public OutOfOffice OutOfOffice
        {
            get
            {
                return outofoffice;
            }
        }

        public MailClientProcess ClientProcess
        {
            get
            {
                return clientprocess;
            }
        }

        public InternalClient InternalClient
        {
            get
            {
                return internalClient;
            }
        }

        public Autofill Autofill
        {
            get
            {
                return autofill;
            }
        }

        public ShowCreateAppointment ShowCreateAppointment
        {
            get
            {
                return showCreateAppointment;
            }
        }

        public MailClientConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf)
        {
            // Each section is created once here and the properties return these same instances, so
            // every reader and subscriber shares one object per section.
            current = new Current(configuration, langconf);
            autofill = new Autofill(configuration, langconf);
            outofoffice = new OutOfOffice(configuration, langconf);
            clientprocess = new MailClientProcess(configuration, langconf);
            internalClient = new InternalClient(configuration, langconf);
            showCreateAppointment = new ShowCreateAppointment(configuration, langconf);
        }
    }
}
