/*
 * Builds a call-action configuration in code, with one run-process action under a call event plus
 * a blacklist. An ActionController built from that configuration is then driven in one of two
 * ways: through its background event queue, or by calling Process directly. The tests expect
 * Process to return 1 when the action ran for the event and 0 when it did not. The ending tests
 * also rely on the controller remembering a call from its ringing event until that call ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brivevan.Cs.Mod.CallAction;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.configuration.controls;
using Brivevan.Cs.Mod.CallAction.device.events;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// Call actions as the program joins them: a configuration with an action under a call event,
    /// the action controller built from its nodes, and the phone's call events put on its queue.
    /// </summary>
    public class CallActionTests
    {
        /// <summary>
        /// An empty token dictionary is enough for the configuration. The action's command and
        /// allowed call type go in as control data keyed by tag names, and the blacklist node,
        /// found by its type, takes the numbers as one string.
        /// </summary>
        static CallActionConfiguration Configuration(JaldeRaTreeNodeType onEvent, string command, string allowedCallType, string blacklisted)
        {
            var config = new CallActionConfiguration(new Dictionary<CallActionConfiguration.LanguageTokens, string>());
            var action = new ActionTreeNode(JaldeRaTreeNodeType.RunProcessAction);
            action.Control.SetData(new Dictionary<string, string>
            {
                { runProcessControlTags.command.ToString(), command },
                { ActionUserControlTags.AllowedCallType.ToString(), allowedCallType },
            });
            config.EventNode(onEvent).Nodes.Add(action);
            config.Node<BlackListTreeNode>().Control.SetData(new Dictionary<string, string> { { blacklistControlTags.BlackListPhoneNumbers.ToString(), blacklisted } });
            return config;
        }

        /// <summary>
        /// A ringing event for the given call id from the given number; every other field is the
        /// same in all tests.
        /// </summary>
        static DeviceEventMessage Ring(string call, string from) => new IncommingDeviceEvent(call, "op", "100", true, from, "100", "");

        [Fact]
        public void RingingCallRunsTheConfiguredProgram()
        {
            // A folder with a unique name keeps runs apart. The command creates a file named after
            // the caller, so the file 4711 appearing shows that #CallFromNumber# was replaced by
            // the ringing number.
            string dir = Path.Combine(Path.GetTempPath(), "callaction-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var config = Configuration(JaldeRaTreeNodeType.IncomingCall, "touch " + dir + "/#CallFromNumber#", "", "");
                Assert.True(config.ValidateConfiguration());
                var controller = new ActionController();
                controller.InitializeModules(config.ConfigurationNodeCollection, null, config);
                controller.Start();
                Assert.True(controller.isRunning());

                // Enqueue hands the event to the running controller's thread, so the test polls
                // for the file for up to ten seconds instead of checking it at once.
                controller.EventQueue.Enqueue(Ring("c1", "4711"));
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(dir, "4711")), 10000));

                controller.Stop();
                Assert.False(controller.isRunning());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// An allowed type of IncomingCall lets the ringing call through and OutgoingCall blocks
        /// it. With no type restriction, the action still does not run when the caller's number is
        /// blacklisted.
        /// </summary>
        [Theory]
        [InlineData("IncomingCall", "", 1)]
        [InlineData("OutgoingCall", "", 0)]
        [InlineData("", "4711", 0)]
        public void ActionsRunOnlyForAllowedCallsAndNumbers(string allowedCallType, string blacklisted, int expected)
        {
            // Here the returned count is checked, not the command's effect, so the command only
            // has to be present.
            var config = Configuration(JaldeRaTreeNodeType.IncomingCall, "true", allowedCallType, blacklisted);
            var controller = new ActionController();
            controller.InitializeModules(config.ConfigurationNodeCollection, null, config);

            Assert.Equal(expected, controller.Process(Ring("c1", "4711")));
        }

        [Fact]
        public void AnEndingRunsItsActionsOnlyForACallSeenBefore()
        {
            var config = Configuration(JaldeRaTreeNodeType.EndingCall, "true", "", "");
            var controller = new ActionController();
            controller.InitializeModules(config.ConfigurationNodeCollection, null, config);

            // c9 never rang, so its ending runs nothing; once c1 has rung, its ending runs the
            // action once.
            Assert.Equal(0, controller.Process(new EndingDeviceEvent("c9", "op", "100", true, "4711", "100", "")));
            controller.Process(Ring("c1", "4711"));
            Assert.Equal(1, controller.Process(new EndingDeviceEvent("c1", "op", "100", true, "4711", "100", "")));
        }

        [Fact]
        public void ABlacklistedCallIsForgottenWhenItEnds()
        {
            var config = Configuration(JaldeRaTreeNodeType.EndingCall, "true", "", "4711");
            var controller = new ActionController();
            controller.InitializeModules(config.ConfigurationNodeCollection, null, config);

            // The call rings from a blacklisted number and then ends. A second ending for c1 from
            // an unlisted number still runs nothing, so the call was forgotten at its first ending
            // rather than kept.
            controller.Process(Ring("c1", "4711"));
            controller.Process(new EndingDeviceEvent("c1", "op", "100", true, "4711", "100", ""));
            Assert.Equal(0, controller.Process(new EndingDeviceEvent("c1", "op", "100", true, "4712", "100", "")));
        }
    }
}
