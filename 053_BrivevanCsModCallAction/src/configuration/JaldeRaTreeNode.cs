/*
 * Defines the typed nodes that make up a call-action configuration, and a factory that rebuilds a
 * node from its stored type. Each subclass fixes its node type and, where it has settings, creates
 * its control in its constructor. The base class and the translation root leave the control null.
 * Event nodes map their type to a device event ID, and action nodes turn their control's data into
 * a runnable BaseAction. Nodes are stored under the name of their JaldeRaTreeNodeType, so Create
 * decides which stored names come back as nodes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration.controls;
using Brivevan.Cs.Mod.CallAction.device.events;

namespace Brivevan.Cs.Mod.CallAction.configuration
{
    /// <summary>
    /// The kinds of node in a call-action configuration; also the configuration endpoints whose
    /// owner decides who may change them.
    /// </summary>
    public enum JaldeRaTreeNodeType
    {
        /// <summary>
        /// Saving writes these member names as text, and loading parses them back. A renamed member
        /// therefore no longer matches stored rows, and loading skips them.
        /// </summary>
        GeneralSettings,
        LogSettings,
        DeviceSettings,
        BlackListSettings,
        CallerLookup,
        NumberTranslation,
        NumberTranslationRegex,
        NumberOrigin,
        NumberOriginRegex,
        EventActions,
        IncomingCall,
        PickupCall,
        OutgoingCall,
        HoldCall,
        ResumeCall,
        EndingCall,
        UrlDefaultBrowserAction,
        UrlLocalBrowserAction,
        RunProcessAction,
        BalloonAction
    }

    /// <summary>
    /// A node of the configuration tree; its control holds the node's settings.
    /// </summary>
    public class JaldeRaTreeNode : TreeNode
    {
        /// <summary>
        /// Set by the subclass constructors. It stays null on plain nodes, which makes Save and
        /// ValidateConfiguration skip them.
        /// </summary>
        protected ZyBaseUserControl control;

        public JaldeRaTreeNodeType Type { get; }

        public ZyBaseUserControl Control
        {
            get { return control; }
            set { control = value; }
        }

        public JaldeRaTreeNode(JaldeRaTreeNodeType type, string text) : base(text)
        {
            Type = type;
        }

        /// <summary>
        /// Makes the node for a stored type, with its control; null for an unknown type.
        /// </summary>
        public static JaldeRaTreeNode Create(JaldeRaTreeNodeType type)
        {
            // Nodes made here are captioned with their type name, except the three settings nodes
            // that take theirs from the language table. A loaded event root therefore reads
            // "EventActions" instead of its language text.
            switch (type)
            {
                case JaldeRaTreeNodeType.LogSettings: return new LogTreeNode(false, true);
                case JaldeRaTreeNodeType.DeviceSettings: return new DeviceTreeNode();
                case JaldeRaTreeNodeType.BlackListSettings: return new BlackListTreeNode();
                case JaldeRaTreeNodeType.CallerLookup: return new CallerLookupTreeNode();
                case JaldeRaTreeNodeType.NumberTranslation: return new NumberTranslationTreeNode();
                case JaldeRaTreeNodeType.NumberTranslationRegex: return new NumberTranslationTreeNode.RegexTreeNode();
                case JaldeRaTreeNodeType.NumberOrigin: return new NumberOriginTreeNode();
                case JaldeRaTreeNodeType.NumberOriginRegex: return new NumberOriginRegexTreeNode();
                case JaldeRaTreeNodeType.IncomingCall:
                case JaldeRaTreeNodeType.PickupCall:
                case JaldeRaTreeNodeType.OutgoingCall:
                case JaldeRaTreeNodeType.HoldCall:
                case JaldeRaTreeNodeType.ResumeCall:
                case JaldeRaTreeNodeType.EndingCall:
                    return new EventTreeNode(type);
                case JaldeRaTreeNodeType.UrlDefaultBrowserAction:
                case JaldeRaTreeNodeType.UrlLocalBrowserAction:
                case JaldeRaTreeNodeType.RunProcessAction:
                case JaldeRaTreeNodeType.BalloonAction:
                    return new ActionTreeNode(type);
                case JaldeRaTreeNodeType.GeneralSettings:
                case JaldeRaTreeNodeType.EventActions:
                    // GeneralSettings and EventActions come back as plain grouping nodes without a
                    // control.
                    return new JaldeRaTreeNode(type, type.ToString());
                default:
                    // Reached only by a value that is no member of the enum, such as an
                    // out-of-range cast; the loader then skips the row.
                    return null;
            }
        }
    }

    /// <summary>
    /// Number rewriting: the root holds the rules; a rule's children are tried after it matched.
    /// </summary>
    public class NumberTranslationTreeNode : JaldeRaTreeNode
    {
        /// <summary>
        /// The public constructor chains to the protected one so that the nested rule node can pass
        /// its own type and caption. The root itself gets no control.
        /// </summary>
        public NumberTranslationTreeNode() : this(JaldeRaTreeNodeType.NumberTranslation, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.L_NUMBER_TRANSLATION_SETTINGS))
        {
        }

        protected NumberTranslationTreeNode(JaldeRaTreeNodeType type, string text) : base(type, text)
        {
        }

        public class RegexTreeNode : NumberTranslationTreeNode
        {
            /// <summary>
            /// A rule node is also a NumberTranslationTreeNode. Because the walk is parent first,
            /// Node&lt;NumberTranslationTreeNode&gt;() still returns the root before any rule below
            /// it.
            /// </summary>
            public RegexTreeNode() : base(JaldeRaTreeNodeType.NumberTranslationRegex, JaldeRaTreeNodeType.NumberTranslationRegex.ToString())
            {
                control = new RegexControl();
            }
        }
    }

    /// <summary>
    /// Which numbers count as the matched origin: a list and the regexes of the child nodes.
    /// </summary>
    public class NumberOriginTreeNode : JaldeRaTreeNode
    {
        public NumberOriginTreeNode() : base(JaldeRaTreeNodeType.NumberOrigin, CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.L_NUMBER_ORIGIN_SETTINGS))
        {
            control = new NumberOriginControl();
        }
    }

    public class NumberOriginRegexTreeNode : JaldeRaTreeNode
    {
        public NumberOriginRegexTreeNode() : base(JaldeRaTreeNodeType.NumberOriginRegex, JaldeRaTreeNodeType.NumberOriginRegex.ToString())
        {
            control = new NumberOriginRegexControl();
        }
    }

    /// <summary>
    /// One call event; its children are the actions run for it.
    /// </summary>
    public class EventTreeNode : JaldeRaTreeNode
    {
        public EventTreeNode(JaldeRaTreeNodeType type) : base(type, type.ToString())
        {
        }

        public DeviceEventMessage.EventID EventID
        {
            get
            {
                // For example, PickupCall maps to ACTIVATION. Types that are not call events, such
                // as settings or action nodes, map to UNKNOWN.
                switch (Type)
                {
                    case JaldeRaTreeNodeType.IncomingCall: return DeviceEventMessage.EventID.INCOMING;
                    case JaldeRaTreeNodeType.PickupCall: return DeviceEventMessage.EventID.ACTIVATION;
                    case JaldeRaTreeNodeType.OutgoingCall: return DeviceEventMessage.EventID.OUTGOING;
                    case JaldeRaTreeNodeType.HoldCall: return DeviceEventMessage.EventID.HOLDING;
                    case JaldeRaTreeNodeType.ResumeCall: return DeviceEventMessage.EventID.RESUME;
                    case JaldeRaTreeNodeType.EndingCall: return DeviceEventMessage.EventID.ENDING;
                    default: return DeviceEventMessage.EventID.UNKNOWN;
                }
            }
        }
    }

    /// <summary>
    /// One action of a call event, made from the settings of its control.
    /// </summary>
    public class ActionTreeNode : JaldeRaTreeNode
    {
        /// <summary>
        /// Built once for all nodes, in the enum's order: "#CCMCallID#", "#UserID#" and so on for
        /// all twelve parameters. This is the same #Name# form that ActionData.Fill replaces.
        /// </summary>
        private static readonly string[] AllowedParameters = Enum.GetNames(typeof(ActionData.ParameterID)).Select(n => "#" + n + "#").ToArray();

        public ActionTreeNode(JaldeRaTreeNodeType type) : base(type, type.ToString())
        {
            switch (type)
            {
                // CallTypeAllowed.AllAllowed has the same value as AllCallTypes, so both URL
                // controls get the same call-type choice.
                case JaldeRaTreeNodeType.UrlDefaultBrowserAction: control = new UrlDefaultBrowserControl(AllowedParameters, CallTypeAllowed.AllAllowed); break;
                case JaldeRaTreeNodeType.UrlLocalBrowserAction: control = new UrlLocalBrowserControl(AllowedParameters, CallTypeAllowed.AllCallTypes); break;
                case JaldeRaTreeNodeType.RunProcessAction: control = new RunProcessControl(); break;
                // Every type not matched above, including BalloonAction, gets a balloon control.
                default: control = new BalloonControl(); break;
            }
        }

        public BaseAction CreateAction()
        {
            BaseAction action;
            switch (Type)
            {
                case JaldeRaTreeNodeType.UrlDefaultBrowserAction: action = new UrlDefaultBrowserAction(); break;
                case JaldeRaTreeNodeType.UrlLocalBrowserAction: action = new UrlLocalBrowserAction(); break;
                case JaldeRaTreeNodeType.RunProcessAction: action = new RunProcessAction(); break;
                default: action = new BalloonAction(); break;
            }
            // The action's Settings are the control's data keyed by tag names, which is what the
            // action's Setting lookups read.
            action.Settings = control.GetData();
            return action;
        }
    }
}
