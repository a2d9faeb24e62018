/*
 * Creates the AutoSearch feature from the state machine, the search accessor, the string formatter
 * config and two integer switch settings. The constructor declares these dependencies; no license
 * is given to the base. Init fetches the dependencies, reads the two switch values through
 * ConfReader and passes everything to AutoSearch.
 */
using System.Windows;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Plugins.Switch.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cAutoSearch : FeatureComponent<AutoSearch>
    {
        public cAutoSearch() : base()
        {
            this.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            this.RequireFeatureComponent<SearchAccessor, cSearchAccessor>();
            this.RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config, cConfig>();
            this.RequireBackendComponent<ConfReader, cConfReader>();
        }

        protected override void Init(out AutoSearch data)
        {
            var search = GetArgument<SearchAccessor>();
            var statemachine = GetArgument<StateMachine.StateMachine>();
            var config = GetArgument<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config>();
            var confReader = GetArgument<ConfReader>();
            // Both settings are read as ints at init time. AutoSearch receives copies of them, so
            // config changes made later are not seen by this instance.
            var autolookupForwardedCallsValue = confReader.GetSwitchConfig().AsInt[ConfSwitch.autolookupForwardedCalls];
            var autolookupDirectCallsValue = confReader.GetSwitchConfig().AsInt[ConfSwitch.autolookupDirectCalls];
            data = new AutoSearch(statemachine, search, autolookupForwardedCallsValue, autolookupDirectCallsValue, config);
        }
    }
}
