/*
 * Connects the logged-in user's smartphone to the switch. Init reads the user's SMTP address and
 * mobile number, and the smartphone interface type from the interfaces config. It builds a
 * DeviceHandler from these and the devices adaptor, then registers that handler as a target device
 * with the state machine's connection manager. Last, it registers this component as a presence
 * subscriber and subscribes to "smartphone.presence" for the user. Each presence event that
 * arrives later is checked against the user id, and a matching event's body goes to
 * TData.handleEvent.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.Smartphone;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk;
namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cSmartphone : FeatureComponent<DeviceHandler>, PresenceSubscriber
    {
        /// <summary>
        /// Passes an empty license list to the base; Init fetches each component named in the
        /// Require calls through GetArgument, by the same interface type.
        /// </summary>
        public cSmartphone()
            :base(new FeatureLicense[0])
        {
            RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireBackendComponent<ZUserSource, cZUserSource>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireFeatureComponent<DevicesAdaptor, cDevicesManager>();
        }

        protected override void Init(out DeviceHandler data)
        {
            IConnectionManager connectionManager = GetArgument<IStateMachine>().ConnectionManager;
            PresenceDataProvider presenceDataProvider = GetArgument<PresenceDataProvider>();
            DevicesAdaptor devicesAdaptor = GetArgument<DevicesAdaptor>();
            Brivevan.Cs.Mod.User.User user = GetArgument<ZUserSource>().LoggedIn.Loaded;
            string smartPhoneType = GetArgument<ConfReader>().GetInterfacesConfig()[ConfInterfaces.SMARTPHONE];

            // userID is assigned before the subscriber is registered and the subscription made, so
            // eventReceived can already compare incoming ids against it.
            userID = user.SmtpAddress;
            string phoneNumber = user.MobilePhonenumber;

            data = new DeviceHandler(userID, phoneNumber, smartPhoneType, devicesAdaptor);

            connectionManager.RegisterTargetDevice(data);
            presenceDataProvider.RegisterSubscriber(this);
            presenceDataProvider.Subscribe(Type, userID);
        }

        public string Type
        {
            get { return "smartphone.presence"; }
        }

        private string userID;
        #region PresenceSubscriber Members

        void PresenceSubscriber.eventReceived(string id, string body)
        {
            // String equality here is ordinal and case-sensitive, so events for any other id,
            // including one that differs only in letter case, are dropped.
            if (id == userID)
            {                
                TData.handleEvent(body);
            }
        }

        #endregion
    }
}
