using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.SwitchChat;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ContactCenter;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.TabControl;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Switch.Components;
using PluginConfig = Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Features = Brivevan.Cs.App.Zydesk.Features;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.Mod.Switch.AdministerQueues;
using StateMachine.StateMachineHelpers;
using StateMachine;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.App.Zydesk.Features.Layout;
using static Brivevan.Cs.Mod.Switch.ContactCenter.NotificationProvider;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.Switch.ViewColumns;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using System.ComponentModel;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Mod.SwitchSocial;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Mod.SwitchMail;
using StateMachine.ReasonCodes;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch.AgentOverview;
using Brivevan.Cs.Mod.Switch.OpenLine;
using Brivevan.Cs.Mod.Switch.QueueOverview;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.Mod.Switch.ActiveChannelView;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using User = Brivevan.Cs.Mod.User.User;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// Feature component whose data is the ContactCenterForm. Besides wiring that form, it acts as
    /// its own adapter for the five interfaces listed here, which is why Init passes this object
    /// several times into ContactCenter.Init and once into the NotificationProvider.
    /// </summary>
    public class cContactCenterForm : FeatureComponent<ContactCenterForm>, ContactCenter.ILanguage, INotificationConfig, ContactCenter.IImageProvider, ContactCenter.ITransfer, ContactCenter.IHeadset
    {
        
        #region Logs
        /// <summary>
        /// Log id used by the snapping and shortcut log calls; nameof makes it the literal text
        /// ContactCenterForm.
        /// </summary>
        const string LogId = nameof(ContactCenterForm);
        #endregion
        
        #region Fields
        /// <summary>
        /// Main application form seen through IZydeskForm. Init uses the same object as MdiMainForm
        /// for mainform, and data_FormClosing closes it when the contact center form closes.
        /// </summary>
        IZydeskForm izydeskform;
        /// <summary>
        /// Main form whose caption UpdateMainFormText writes and whose thread UpdateTitle and
        /// UpdateMainFormText marshal onto through InvokeRequired.
        /// </summary>
        private MdiMainForm mainform;
        /// <summary>
        /// Created fresh in Init and used by UpdateShortcuts to register the shortcut table; the
        /// CancelKeyEvent hook is a static event on KeyActionProvider and does not go through this
        /// instance.
        /// </summary>
        KeyActionProvider keyactionprovider;
        /// <summary>
        /// Same object as data in Init. It is assigned before OuterLayoutParam is set there,
        /// because that setter writes straight to form.
        /// </summary>
        ContactCenterForm form;
        /// <summary>
        /// ContactCenter control of the form, kept after ContactCenter.Init has been given its
        /// collaborators.
        /// </summary>
        ContactCenter contactcenter;
        /// <summary>
        /// State machine shared with the ContactCenter control and the NotificationProvider; DTMF
        /// digits from the popup are sent through it.
        /// </summary>
        private StateMachine.StateMachine newStateMachine;
        private Features.StringFormatter.Config.Config stringconfig;
        /// <summary>
        /// Language config behind every ILanguage member, the last-links column captions and the
        /// shortcut descriptions.
        /// </summary>
        LanguageConfig langconf;
        /// <summary>
        /// Switch config whose Shortcuts drive UpdateShortcuts and the cancel hook, and whose
        /// Behaviour and ContactCenter sections control enter-and-dial and the shortcut hints.
        /// </summary>
        private PluginConfig.SwitchConfig config;
        /// <summary>
        /// Configurator whose BeforeApply and Apply events resync enter-and-dial and the shortcuts.
        /// Its StringConfigEntryHandler loads and saves the outer layout text.
        /// </summary>
        private Brivevan.Cs.Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;
        ICallRecorder callRecorder;
        /// <summary>
        /// Call history handler passed to ContactCenter.Init.
        /// </summary>
        private CallHistoryHandler callHistoryHandler;
        private CallHistoryHandler handler;
        private UserProvider userprovider;
        /// <summary>
        /// Filled from the cCallerLookup argument and passed to ContactCenter.Init.
        /// </summary>
        ICallerLookup callerLookup;
        /// <summary>
        /// Source of headset mute notifications, subscribed in Init.
        /// </summary>
        private DevicesAdaptorEvents deviceAdaptorEvents;
        /// <summary>
        /// Phone number formatter read at the end of Init; FormatNumber returns the raw number
        /// while it is null.
        /// </summary>
        private Lib.Data.StringFormatter formatter;
        /// <summary>
        /// Source of the ITransfer answers: its last selected user and its grid's clicked column.
        /// </summary>
        private IGant<User> gantt;
        /// <summary>
        /// Form caption captured in Init before UpdateTitle can overwrite it, so the default
        /// caption comes back when the configured app title is empty.
        /// </summary>
        private string name = "";
        /// <summary>
        /// Height pinned by TabControlForceHeight while forcing is on; reset to 0 when released.
        /// </summary>
        private int forcedHeight = 0;
        /// <summary>
        /// Whether ButtonDTMF_Click last showed the popup. Only that method flips it, so each click
        /// alternates between show and hide.
        /// </summary>
        private bool dtmfshown = false;
        #region SnappingContainer
        /// <summary>
        /// Layout item that persists the snapped pairs in TabForm.Snappers as text and rebuilds
        /// them. The LayoutParam getter writes the live pairs, the setter parses text into cons,
        /// and Update turns each pair whose two hashes match registered forms into a new
        /// SnapContainer. Forms are identified only by GetHashCode, so a saved pair resolves only
        /// when a registered form reports the same hash.
        /// </summary>
        private class SnapContainersLayoutItem : ILayoutItem
        {
            #region Constructors
            public SnapContainersLayoutItem()
            {
                
            }
            #endregion
            
            #region Members
            /// <summary>
            /// Pairs parsed by the LayoutParam setter and waiting for Update. They hold hash codes,
            /// which Update resolves against TabForm.alltabforms.
            /// </summary>
            private List<TempCon> cons = new List<TempCon>();
            #endregion
            
            #region Classes
            /// <summary>
            /// Immutable pair for one saved snap: the source form's hash and the listener form's
            /// hash, in the order the getter writes them.
            /// </summary>
            class TempCon
            {
                public readonly int SourceHash;
                public readonly int ListenerHash;
                #region Constructors
                public TempCon(int sourcehash, int listenerhash)
                {
                    SourceHash = sourcehash;
                    ListenerHash = listenerhash;
                }
                #endregion
            }
            #endregion
            
            #region Properties
            public string LayoutIdentifier
            {
                get
                {
                    // Fixed identifier that this item reports to the layout handler.
                    return "contactcentersnapcontainerhandler";
                }
            }
            /// <summary>
            /// Text form is source,listener pairs joined by semicolons; for example, two pairs give
            /// 123,456;789,456.
            /// </summary>
            public string LayoutParam
            {
                get
                {
                    // The getter holds ZyLock on Snappers for the whole walk so the text reflects
                    // one consistent list.
                    using (ZyLock.Lock(TabForm.Snappers, "-"))
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (cContactCenterForm.TabForm.SnapContainer container in TabForm.Snappers)
                        {
                            // A separator is added only between entries, so an empty Snappers list
                            // yields an empty string.
                            if (sb.Length > 0)
                            {
                                sb.Append(";");
                            }
                            sb.Append(container.Source.GetHashCode());
                            sb.Append(",");
                            sb.Append(container.Listener.GetHashCode());
                        }
                        return sb.ToString();
                    }
                }
                // Replaces the content of cons rather than appending to it. Each semicolon entry
                // is split on commas and kept only with two or three parts, and a third part is
                // accepted and ignored. An empty string splits into one empty entry with one part,
                // so it yields no pairs.
                set
                {
                    using (ZyLock.Lock(cons, "-"))
                    {
                        cons.Clear();
                        foreach (String entry in value.Split(';'))
                        {
                            String[] entrysplit = entry.Split(',');
                            // The try sits inside the loop, so an entry that fails Int32.Parse is
                            // logged and only that entry is dropped.
                            try
                            {
                                if (entrysplit.Length == 3 || entrysplit.Length == 2)
                                {
                                    cons.Add(new TempCon(Int32.Parse(entrysplit[0]), Int32.Parse(entrysplit[1])));
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.LogExceptionMiddleLevel("ContactCenterForm.SnapLayout", "Parse error", ex);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Family that CompareTo uses to order this item among the other layout items.
            /// </summary>
            public LayoutFamily LayoutFamily
            {
                get
                {
                    return LayoutFamily.SpecialUI_Instance;
                }
            }
            #endregion
            
            #region Methods
            /// <summary>
            /// Detaches every live snap by unsubscribing each container's handlers before clearing
            /// the list, so no listener keeps following its source afterwards.
            /// </summary>
            public void SetDefaultValues()
            {
                using (ZyLock.Lock(TabForm.Snappers, "-"))
                {
                    foreach (var container in TabForm.Snappers)
                    {
                        container.Dispose();
                    }
                    TabForm.Snappers.Clear();
                }
            }
            /// <summary>
            /// Takes the cons lock and then the Snappers lock, in that order, and adds a container
            /// for each pair whose two hashes both resolve. A pair with a form that cannot be found
            /// is skipped without logging. Entries already in Snappers stay in place.
            /// </summary>
            public void Update()
            {
                using (ZyLock.Lock(cons, "-"))
                {
                    using (ZyLock.Lock(TabForm.Snappers, "-"))
                    {
                        foreach (TempCon con in cons)
                        {
                            MdiForm source, listener;
                            if (SolveForm(con.SourceHash, out source) && SolveForm(con.ListenerHash, out listener))
                            {
                                TabForm.Snappers.Add(new TabForm.SnapContainer(source, listener));
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Orders by LayoutFamily first. Within one family it compares the hash codes of the
            /// runtime types, which gives a stable order between different item classes during a
            /// run and 0 for two items of the same class.
            /// </summary>
            public int CompareTo(ILayoutItem other)
            {
                if (LayoutFamily.Equals(other.LayoutFamily))
                {
                    return GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
                }
                return LayoutFamily.CompareTo(other.LayoutFamily);
            }

            /// <summary>
            /// Linear search of TabForm.alltabforms for the first form whose GetHashCode equals
            /// hash. On a miss the out form is null and the result false, which makes Update skip
            /// the pair.
            /// </summary>
            private bool SolveForm(int hash, out MdiForm form)
            {
                for (int i = 0; i < TabForm.alltabforms.Count; i++)
                {
                    if (TabForm.alltabforms[i].GetHashCode() == hash)
                    {
                        form = TabForm.alltabforms[i];
                        return true;
                    }
                }
                form = null;
                return false;
            }
            #endregion
        }
        /// <summary>
        /// MDI child that snaps to the edges of other registered forms while its header is dragged,
        /// and records each snap as a SnapContainer. alltabforms and Snappers are static, so every
        /// TabForm and the layout item share one registry of forms and one list of snapped pairs.
        /// </summary>
        private class TabForm : MdiChildForm
        {
            #region Members
            /// <summary>
            /// GetHashCode and Equals of a TabForm are delegated to this tab object, so the snap
            /// layout text identifies a TabForm by its tab.
            /// </summary>
            private Brivevan.Cs.Lib.Windows.Forms.FullTabControl.Tab tab = null;
            /// <summary>
            /// Every form that can be snapped to. Init adds the contact center form, and
            /// TabForm.Dispose removes the form being disposed.
            /// </summary>
            public static List<MdiForm> alltabforms = new List<MdiForm>();
            /// <summary>
            /// Live snap pairs. The code shown takes ZyLock on this list before reading or changing
            /// it, or runs inside a method that already holds that lock.
            /// </summary>
            public static List<SnapContainer> Snappers = new List<SnapContainer>();
            /// <summary>
            /// Snap distance in pixels: an edge is caught when its distance, with the drag delta
            /// applied, is under 15.
            /// </summary>
            private const int padding = 15;
            #endregion
            
            #region Methods
            /// <summary>
            /// Returns the first container in which the form is the listener, that is, the form
            /// that follows another. Callers already hold the Snappers lock. Any exception from the
            /// scan is logged and treated as not found.
            /// </summary>
            private bool LocateFromListener(MdiForm listener, out SnapContainer con)
            {
                try
                {
                    for (int i = 0; i < Snappers.Count; i++)
                    {
                        if (Snappers[i].Listener == listener)
                        {
                            con = Snappers[i];
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(LogId, "LocateFromListener: Failed", ex);
                }
                con = null;
                return false;
            }
            /// <summary>
            /// Same search, matching the form as the source that others follow.
            /// </summary>
            private bool LocateFromSource(MdiForm source, out SnapContainer con)
            {
                try
                {
                    for (int i = 0; i < Snappers.Count; i++)
                    {
                        if (Snappers[i].Source == source)
                        {
                            con = Snappers[i];
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(LogId, "LocateFromSource: Failed", ex);
                }
                con = null;
                return false;
            }
            #region inherited
            /// <summary>
            /// Handles a header drag by e.Dx, e.Dy under the Snappers lock. For each other form,
            /// the first block tries to align left or right edges. It keeps that alignment only
            /// when the form also touches the other form above or below, and then fixes Left and
            /// records the other form as source. The second block does the same with tops or
            /// bottoms and a side contact. Example: other.Left 100, this.Left 90 and Dx 5 give
            /// |100-90-5| = 5, so fixleft = 100. With other.Top 300, this.Bottom 290 and Dy 0, the
            /// form then moves to sit directly above.
            /// </summary>
            protected override void HandleHeaderMove(FixPointEventArgs e)
            {
                using (ZyLock.Lock(Snappers, "-"))
                {
                    // xleft and ytop record whether each axis has snapped. set records whether a
                    // snapped position replaced the plain move at the end.
                    bool xleft, ytop;
                    xleft = ytop = false;
                    SnapContainer con;
                    bool set = false;
                    int fixleft = 0, fixtop = 0;
                    for (int i = 0; i < alltabforms.Count; i++)
                    {

                        // The form never snaps to itself.
                        if (alltabforms[i] != this)
                        {
                            if (!xleft)
                            {
                                // Left edges line up once the move is applied, so fixleft copies
                                // the other form's Left.
                                if (Math.Abs(alltabforms[i].Left - this.Left - e.Dx) < padding)
                                {
                                    fixleft = alltabforms[i].Left;
                                    xleft = true;
                                }
                                else if (Math.Abs(alltabforms[i].Right - this.Right - e.Dx) < padding)
                                {
                                    fixleft = alltabforms[i].Right - this.Width;
                                    xleft = true;
                                }
                                if (xleft)
                                {
                                    // An edge alignment alone is not a snap. The form must also
                                    // touch the other vertically, with its bottom on the other's
                                    // top or its top on the other's bottom. Top is moved at once,
                                    // before the pairing checks below.
                                    bool xcorrection = false;
                                    if (Math.Abs(alltabforms[i].Top - Bottom - e.Dy) < padding)
                                    {
                                        xcorrection = true;
                                        // Places this form directly above: its bottom equals the
                                        // other's top.
                                        this.Top = alltabforms[i].Top - this.Height;
                                    }
                                    else if (Math.Abs(alltabforms[i].Bottom - Top - e.Dy) < padding)
                                    {
                                        xcorrection = true;
                                        // Places this form directly below: its top equals the
                                        // other's bottom.
                                        this.Top = alltabforms[i].Bottom;
                                    }
                                    if (xcorrection)
                                    {
                                        // A form that already follows another keeps that pair and
                                        // only takes the aligned Left.
                                        if (LocateFromListener(this, out con))
                                        {
                                            set = true;
                                            this.Left = fixleft;
                                        }
                                        else if (LocateFromSource(this, out con))
                                        {
                                            // A form that is already the source of a pair with
                                            // this same other form is not fixed and gets no second
                                            // pair, so two forms never follow each other both
                                            // ways.
                                            if (con.Listener != alltabforms[i])
                                            {
                                                set = true;
                                                this.Left = fixleft;
                                                Snappers.Add(new SnapContainer(alltabforms[i], this));
                                            }
                                        }
                                        else
                                        {
                                            // Not paired at all: take the aligned Left and start
                                            // following the other form.
                                            set = true;
                                            this.Left = fixleft;
                                            Snappers.Add(new SnapContainer(alltabforms[i], this));
                                        }
                                    }
                                    else
                                    {
                                        // No vertical contact, so the alignment is dropped and a
                                        // later form in the list may still provide one.
                                        xleft = false;
                                    }
                                }
                            }
                            if (!ytop)
                            {
                                // Vertical counterpart: tops or bottoms line up after the move,
                                // and fixtop takes that value.
                                if (Math.Abs(alltabforms[i].Top - this.Top - e.Dy) < padding)
                                {
                                    fixtop = alltabforms[i].Top;
                                    ytop = true;
                                }
                                else if (Math.Abs(alltabforms[i].Bottom - this.Bottom - e.Dy) < padding)
                                {
                                    fixtop = alltabforms[i].Bottom - this.Height;
                                    ytop = true;
                                }
                                if (ytop)
                                {
                                    bool ycorrection = false;
                                    // The form must also touch the other sideways, with its left
                                    // edge on the other's right or its right edge on the other's
                                    // left. Left is adjusted at once.
                                    if (Math.Abs(alltabforms[i].Right - this.Left - e.Dx) < padding)
                                    {
                                        ycorrection = true;
                                        this.Left = alltabforms[i].Right;
                                    }
                                    else if (Math.Abs(alltabforms[i].Left - this.Right - e.Dx) < padding)
                                    {
                                        ycorrection = true;
                                        this.Left = alltabforms[i].Left - this.Width;
                                    }
                                    if (ycorrection)
                                    {
                                        // Same pairing rules as the horizontal case, fixing Top
                                        // instead of Left.
                                        if (LocateFromListener(this, out con))
                                        {
                                            set = true;
                                            this.Top = fixtop;
                                        }
                                        else if (LocateFromSource(this, out con))
                                        {
                                            if (con.Listener != alltabforms[i])
                                            {
                                                set = true;
                                                this.Top = fixtop;
                                                Snappers.Add(new SnapContainer(alltabforms[i], this));
                                            }
                                        }
                                        else
                                        {
                                            set = true;
                                            this.Top = fixtop;
                                            Snappers.Add(new SnapContainer(alltabforms[i], this));
                                        }
                                    }
                                    else
                                    {
                                        ytop = false;
                                    }
                                }
                            }
                            // Both axes are fixed, so the remaining forms are not checked; forms
                            // earlier in alltabforms take precedence.
                            if (xleft && ytop)
                            {
                                break;
                            }
                        }
                    }
                    // Nothing caught on either axis means the form was pulled away, so every pair
                    // in which it follows another form is disposed and removed. The while repeats
                    // the lookup because LocateFromListener returns only the first match.
                    if (!xleft && !ytop)
                    {
                        while (LocateFromListener(this, out con))
                        {
                            con.Dispose();
                            Snappers.Remove(con);
                        }
                    }
                    // With no snap applied, the form simply follows the drag delta. A snapped form
                    // keeps the corrected position instead.
                    if (!set)
                    {
                        this.Left += e.Dx;
                        this.Top += e.Dy;
                    }
                }
            }
            /// <summary>
            /// Removing the form from alltabforms before the base dispose keeps SolveForm and
            /// HandleHeaderMove from finding a disposed form.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                alltabforms.Remove(this);
                base.Dispose(disposing);
            }
            /// <summary>
            /// Tied to tab so that GetHashCode agrees with Equals, and so that hashes written by
            /// the layout item can be matched back to forms.
            /// </summary>
            public override int GetHashCode()
            {
                return tab.GetHashCode();
            }
            public override bool Equals(object obj)
            {
                // Any object that is not a TabForm is unequal; two TabForms are equal when their
                // tabs are equal.
                if (obj is TabForm)
                {
                    return (obj as TabForm).tab.Equals(this.tab);
                }
                return false;
            }
            protected override CreateParams CreateParams
            {
                get
                {
                    // Adds the WS_EX_COMPOSITED extended style. With it, Windows paints the window
                    // and its children bottom to top with double buffering, which cuts flicker
                    // while snapped forms move together.
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                    return cp;
                }
            }
            /// <summary>
            /// The empty body means the base OnFormClosing is not run for a TabForm, so this method
            /// raises no FormClosing event.
            /// </summary>
            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                
            }
            #endregion
            
            #endregion
            #region SnapContainer
            /// <summary>
            /// One snap: when Source moves, Listener moves by the same offset. When Source sits
            /// above Listener at creation, Listener also shifts as Source's height changes. Dispose
            /// must be called before a container is dropped, or the subscriptions stay active and
            /// keep moving the listener.
            /// </summary>
            internal class SnapContainer
            {
                #region Properties (2)
                public readonly MdiForm Source;
                public readonly MdiForm Listener;
                #endregion
                
                #region Members
                /// <summary>
                /// Last seen size and location of Source; each event computes its delta from them.
                /// </summary>
                private Size sourcesize;
                private Point sourcelocation;
                #endregion
                
                #region Constructors
                /// <summary>
                /// The snapshot of Source's location and size must be taken before subscribing, so
                /// the first event measures its delta from the snapped position.
                /// </summary>
                public SnapContainer(MdiForm source, MdiForm listener)
                {
                    Source = source;
                    Listener = listener;
                    sourcelocation = source.Location;
                    sourcesize = source.Size;
                    Source.LocationChanged += Source_LocationChanged;
                    // Only a source above the listener follows size changes, so a taller source
                    // keeps pushing the form below it down instead of overlapping it.
                    if (Source.Top < Listener.Top)
                    {
                        Source.SizeChanged += Source_SizeChanged;
                    }
                }
                #endregion
                
                #region Methods
                
                // Public Methods (1) 
                public void Dispose()
                {
                    // Unsubscribes both handlers, including SizeChanged when it was never added,
                    // which C# permits. Removal from Snappers is left to the caller.
                    Source.LocationChanged -= Source_LocationChanged;
                    Source.SizeChanged -= Source_SizeChanged;
                }
                
                // Private Methods (2) 
                private void Source_LocationChanged(object sender, EventArgs e)
                {
                    // Shifts Listener by how far Source moved since the last event, then stores
                    // the new location. Example: a source moving from (100,200) to (130,190) moves
                    // the listener by +30 and -10.
                    Listener.Left = Listener.Left + (Source.Left - sourcelocation.X);
                    Listener.Top = Listener.Top + (Source.Top - sourcelocation.Y);
                    sourcelocation = Source.Location;
                }
                private void Source_SizeChanged(object sender, EventArgs e)
                {
                    // Only height matters. A source height growing from 200 to 250 moves the
                    // listener down 50, keeping it against the source's bottom edge.
                    Listener.Top += (Source.Height - sourcesize.Height);
                    sourcesize = Source.Size;
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region MainForm Title
        /// <summary>
        /// Form whose caption UpdateTitle writes; the same object as form and data in Init.
        /// </summary>
        private ContactCenterForm contactcenterForm;
        /// <summary>
        /// Main form config. A non-empty AppTitle overrides both the contact center caption and the
        /// main form text, and its configChanged event triggers UpdateTitle.
        /// </summary>
        private Features.MainForm.Config.Config appconf;
        /// <summary>
        /// Delegate used to marshal UpdateMainFormText, together with its Layoutset, onto the main
        /// form's thread.
        /// </summary>
        private delegate void UpdateMainFormTextHandler(Layoutset set);
        #endregion
        #region DTMF
        /// <summary>
        /// Digit pad popup created in Init; its DigitClicked event sends digits through the state
        /// machine.
        /// </summary>
        DTMFPopup dtmfpopup;
        #endregion
        #endregion
        
        #region Constructors
        /// <summary>
        /// Passes the NewContactCenter license to the base and declares the components this one
        /// depends on. Init reads them back through GetArgument.
        /// </summary>
        public cContactCenterForm()
            : base(FeatureLicense.NewContactCenter)
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireBackendComponent<LanguageConfig, Features.Language.Components.cLanguageConfig>();
            RequireFeatureComponent<Features.StringFormatter.Config.Config, Features.StringFormatter.Components.cConfig>();
            RequirePreComponent<Controller, Cs.App.Zydesk.Controller.Components.cController>();
            RequireFeatureComponent<PhoneActionTargetHandler, Features.Operator.Components.cPhoneActionTargetHandler>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            
            RequireBackendComponent<LicenseModuleMapProvider, Features.License.Components.cLicenseModuleMapProvider>();
            RequireFeatureComponent<SkinProvider, Features.Skins.Components.cSkinProvider>();
            RequireFeatureComponent<ILocalLoggerHandler, cILocalLoggerHandler>();
            
            RequireBackendComponent<ConfReader, Features.Configuration.Components.cConfReader>();
            RequireFeatureComponent<PluginConfig::SwitchConfig, cSwitchConfig>();
            RequireLoginComponent<ConfiguratorController< ConfigEndpoint, ConfigIDs >, Features.Configuration.Components.cConfiguration>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            
            RequireFeatureComponent<ICallRecorder, cCallRecorder>();
            RequireFeatureComponent<CallHistoryWindow, cCallHistoryWindow>();

            RequireFeatureComponent<cSwitchSkinProvider, Plugins.Switch.Components.cSwitchSkinProvider>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<CallHistoryHandler, cCallHistoryHandler>();
            RequireFeatureComponent<Features.MainForm.Config.Config, cConfig>();
            
            // The caller lookup is declared with cCallerLookup as its own key type, and Init
            // fetches it by that type into an ICallerLookup field.
            RequireFeatureComponent<cCallerLookup, cCallerLookup>();
            RequireFeatureComponent<ChatWindow, cChatWindow>();
            RequireFeatureComponent<AdministerQueuesWindow, cAdministerQueues>();
            RequireFeatureComponent<DestinationTargetManager, cDestinationTargetManager>();
            RequireFeatureComponent<IGant<User>, Features.Gant.Components.cGant>();

            RequireFeatureComponent<DevicesAdaptorEvents, cDevicesAdaptorEvents>();
            
        }
        #endregion
        
        #region inherited
        /// <summary>
        /// Reports true when the license map lacks the Switch_Target module; the FeatureComponent
        /// base acts on the result.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Switch_Target);
            }
        }
        /// <summary>
        /// Last mute state pushed by the device adaptor, read through IHeadset.HeadsetMuted.
        /// </summary>
        bool headsetMuted = false;
        /// <summary>
        /// Builds and wires everything in a fixed order. Services are read first, then the form is
        /// created and its ContactCenter control initialized with them. After that come the title,
        /// layout, grid columns, skin, shortcuts, snapping, keyboard, saved outer layout and DTMF
        /// hookups. Fields such as config, langconf and form must be set before the steps that use
        /// them, for example UpdateShortcuts and the OuterLayoutParam setter.
        /// </summary>
        protected override void Init(out ContactCenterForm data)
        {
            keyactionprovider = new KeyActionProvider();
            langconf = GetArgument<LanguageConfig>();
            stringconfig = GetArgument<Features.StringFormatter.Config.Config>();
            configurator = GetArgument<Brivevan.Cs.Lib.Configuration.ConfiguratorController< ConfigEndpoint, ConfigIDs >>();
            // Interfaces section of the config file; its UC entry is passed to ContactCenter.Init
            // as ucserver.
            ConfSection<ConfInterfaces> interfaces = GetArgument<ConfReader>().GetInterfacesConfig();
            
            string ucserver = interfaces[ConfInterfaces.UC];
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            callerLookup = GetArgument<cCallerLookup>();
            callRecorder = GetArgument<ICallRecorder>();
            // Whether the UCCS_Standard module is licensed; passed on as the caschanenabled flag.
            bool caschanenabled = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.UCCS_Standard);
            var localloggerhandler = GetArgument<ILocalLoggerHandler>();
            config = GetArgument<PluginConfig::SwitchConfig>();
            callHistoryHandler = GetArgument<CallHistoryHandler>();
            izydeskform = GetArgument<IZydeskForm>();
            
            data = new ContactCenterForm();
            // Subscribed before form_FormClosing on the same form, so on close the main form is
            // closed first and the outer layout saved afterwards.
            data.FormClosing += data_FormClosing;
            data.ContactCenter.RemoveButtonFocusRequest += ContactCenter_RemoveButtonFocusRequest;
            // BeforeApply copies UseEnterAndDial into the control before new config is applied.
            configurator.BeforeApply += configurator_BeforeApply;
            userprovider = GetArgument<Mod.User.UserProvider>();
            
            // Reason code texts built from the same language config and passed to the control.
            IReasonCodeLang reasonCodeLang = new ReasonCodeLang(this.langconf);




            gantt = GetArgument<IGant<User>>();

            deviceAdaptorEvents = GetArgument<DevicesAdaptorEvents>();
            // Mute changes from the device adaptor update headsetMuted and raise
            // IHeadset.HeadsetChanged.
            deviceAdaptorEvents.MuteActivated += DeviceAdaptorEvents_MuteActivated;

            // Filter configs for the agent and queue overviews, each built from the configurator,
            // the current user identifier and the license map.
            IAgentOverviewFilterConfig agentOverviewFilterConfig = new AgentOverviewFilterConfig(GetArgument<Cs.Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>(), GetArgument<ZydeskUserIdentifier>(), GetArgument<LicenseModuleMapProvider>());
            IQueueOverviewFilterConfig queueOverviewFilterConfig = new QueueOverviewFilterConfig(GetArgument<Cs.Lib.Configuration.ConfiguratorController<ConfigEndpoint, ConfigIDs>>(), GetArgument<ZydeskUserIdentifier>(), GetArgument<LicenseModuleMapProvider>());

            // Hands the control its collaborators. This object is passed four times, standing in
            // for the interfaces it implements. TabControlForceHeight is wrapped as the
            // ForceHeightDelegate that locks or releases the window height. The six agent images
            // are plugin resources for idle, busy, unavailable, wrapup, standby and inactive.
            data.ContactCenter.Init(newStateMachine, callerLookup, base.GetArgument <DestinationTargetManager>(), localloggerhandler, config, Plugins.Switch.Properties.Resources.agent_idle, Plugins.Switch.Properties.Resources.agent_busy, Plugins.Switch.Properties.Resources.agent_unavailable, Plugins.Switch.Properties.Resources.agent_wrapup, Plugins.Switch.Properties.Resources.agent_standby, Plugins.Switch.Properties.Resources.agent_inactive, this, this, callRecorder, caschanenabled, config.Behaviour.UseEnterAndDial,  config.IConfig.LogoutReasonCodes, config.IConfig.StandbyReasonCodes, config.IConfig.StandbyHeadsetReasoncode, GetArgument<UserProvider>(), GetArgument<UserBaseProvider>(), GetArgument <MsSqlHandler>(), reasonCodeLang, new AgentOverviewLanguage(langconf), new ActiveChannelsLanguage(langconf), new QueueOverviewLanguage(langconf), new cOpenLine.OpenLineLanguage(langconf), callHistoryHandler, ucserver, GetArgument<AdministerQueuesWindow>(), this, new Mod.Switch.ContactCenter.Tabs.TabControl.ForceHeightDelegate(TabControlForceHeight), this, agentOverviewFilterConfig, queueOverviewFilterConfig);
            
            contactcenter = data.ContactCenter;
            // The IZydeskForm is used as an MdiMainForm: its close button is hidden and
            // AggressiveOnActivated is turned off.
            this.mainform = izydeskform as MdiMainForm;
            this.mainform.HideCloseButton();
            mainform.AggressiveOnActivated = false;
            appconf = GetArgument<Features.MainForm.Config.Config>();
            // Captured before UpdateTitle below, which may replace data.Text with the configured
            // app title.
            name = data.Text;
            contactcenterForm = data;
            appconf.configChanged += Appconf_configChanged;

            UpdateTitle();
            
            // Makes this form the controller's RunForm.
            GetArgument<Controller>().RunForm = data;
            
            Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            // When a layout set loads, the main form text is rebuilt from the set's name.
            layouthandler.ItemsLoaded += layouthandler_ItemsLoaded;
            // Persists the contact center form's dimensions under the key
            // zydeskcontactformdimensions.
            ZyDeskMainFormDimensions dimensions = new ZyDeskMainFormDimensions(data, "zydeskcontactformdimensions");
            layouthandler.Register(dimensions);
            // The notification provider calls back into GetNotifications on this object, and its
            // updates go to the news ticker.
            NotificationProvider notificationProvider = new NotificationProvider(this, this.newStateMachine, 60);
            notificationProvider.NotificationsUpdated += notificationProvider_NotificationsUpdated;
            // One LastLinksProvider is cloned for each of the three last-links columns, and each
            // column gets its own painter. Captions come from the language config with English
            // defaults.
            LastLinksProvider lastLinksProvider = new LastLinksProvider();
            LastLinksDateTime datecolumn = new LastLinksDateTime(lastLinksProvider.Clone(), new LastLinksDateTimePainter());
            datecolumn.Text = langconf.EntryString(LanguageIdentifiers.CcLastLinksDate, "Date");
            LastLinksHandledBy handledbycolumn = new LastLinksHandledBy(lastLinksProvider.Clone(), new LastLinksHandledByPainter());
            handledbycolumn.Text = langconf.EntryString(LanguageIdentifiers.CcLastLinksHandledby, "Handled by");
            LastLinksForwardedTo forwardedtocolumn = new LastLinksForwardedTo(lastLinksProvider.Clone(),new LastLinksForwardedToPainter());
            forwardedtocolumn.Text = langconf.EntryString(LanguageIdentifiers.CcLastLinksTransferredTo, "Transferred to");
            // Columns are added in forwarded-to, handled-by, date order. Each is also registered
            // with the layout handler under its own key in family SpecialUI_1, along with the grid
            // designer and its size modifier.
            data.ContactCenter.HistoryForm.History.LastLinksGrid.AddColumn(forwardedtocolumn);
            data.ContactCenter.HistoryForm.History.LastLinksGrid.AddColumn(handledbycolumn);
            data.ContactCenter.HistoryForm.History.LastLinksGrid.AddColumn(datecolumn);
            layouthandler.Register(new GridColumnLayoutHandler<LastLinks>(datecolumn, "lastlinks_col_datet", LayoutFamily.SpecialUI_1));
            layouthandler.Register(new GridColumnLayoutHandler<LastLinks>(handledbycolumn, "lastlinks_col_handled_by", LayoutFamily.SpecialUI_1));
            layouthandler.Register(new GridColumnLayoutHandler<LastLinks>(forwardedtocolumn, "lastlinks_col_forward_to", LayoutFamily.SpecialUI_1));
            layouthandler.Register(new ControlDesignerLayoutHandler(data.ContactCenter.HistoryForm.History.LastLinksGrid.Designer, "lastlinks_designer"));
            layouthandler.Register(new ControlDesignerLayoutSizeModifier(data.ContactCenter.HistoryForm.History.LastLinksGrid.Designer, "lastlinks_designer_sizemod"));
            // Registers the call control buttons, the contact center and the last links grid with
            // the skin provider; Register's result is chained for the next call.
            GetArgument<Features.Skins.SkinProvider>()
                .Register(TData.ContactCenter.ButtonEnd)
                .Register(TData.ContactCenter.ButtonHoldResume)
                .Register(TData.ContactCenter.ButtonLogin)
                .Register(TData.ContactCenter.ButtonLogout)
                .Register(TData.ContactCenter)
                .Register(data.ContactCenter.HistoryForm.History.LastLinksGrid)
                ;

            // Static hook: when no MdiForm is active, it cancels key events that match the contact
            // center shortcuts.
            KeyActionProvider.CancelKeyEvent += KeyActionProvider_CancelKeyEvent;
            configurator.Apply += configurator_Apply;
            // First registration of the shortcuts; configurator Apply repeats it so edited
            // shortcuts take effect.
            UpdateShortcuts();
            // Makes the contact center form a snap target that TabForm dragging and SolveForm can
            // find.
            TabForm.alltabforms.Add(data);
            
            // Registers the snap pair persistence with the layout handler.
            layouthandler.Register(new SnapContainersLayoutItem());

            // Pressing right Control shows shortcut hints on the control, and any key release
            // hides them; hints start hidden.
            Keyboard.KeyDown += Keyboard_KeyDown;
            Keyboard.KeyUp += Keyboard_KeyUp;
            TData.ContactCenter.ShowShortcuts = false;
            #region Form closing
            this.form = data;
            form.FormClosing += form_FormClosing;
            string layout;
            // Loads the outer layout for the current user's ID, with 1 as the second key part, as
            // in form_FormClosing. A failed load leaves an empty string, which the setter ignores
            // because it splits into a single part.
            if (!configurator.StringConfigEntryHandler.Load(GetArgument<ZydeskUserIdentifier>().ZydeskUser.ID.Value, 1, ConfigIDs.ZyDesk_CC_Layout, out layout))
            {
                layout = "";
            }
            OuterLayoutParam = layout;
            #endregion

            #region DTMF
            // The popup is built once and then toggled by the DTMF button, which is enabled here.
            dtmfpopup = new DTMFPopup();
            dtmfpopup.DigitClicked += dtmfpopup_DigitClicked;
            ((Button)TData.ContactCenter.ButtonDTMF).Click += ButtonDTMF_Click;
            ((Button)TData.ContactCenter.ButtonDTMF).Enabled = true;
            #endregion

            handler = GetArgument<CallHistoryHandler>();

            // PhonenumberGridFormatter from the string formatter config, read by FormatNumber.
            formatter = GetArgument<Cs.App.Zydesk.Features.StringFormatter.Config.Config>().PhonenumberGridFormatter;
        }
        /// <summary>
        /// Three values joined by semicolons: SnapToScreen, SnapToScreenSide and TopMost, written
        /// with their bool and enum ToString forms, for example True;X;False where X is the side's
        /// enum name.
        /// </summary>
        public string OuterLayoutParam
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(form.SnapToScreen);
                sb.Append(";");
                sb.Append(form.SnapToScreenSide);
                sb.Append(";");
                sb.Append(form.TopMost);
                return sb.ToString();
            }
            // Applied only when there are exactly three parts; any other count changes nothing.
            // Boolean.Parse and Enum.Parse throw on text they cannot read. The values are assigned
            // one by one, so a bad second part leaves SnapToScreen already changed.
            set
            {
                String[] split = value.Split(';');
                if (split.Length == 3)
                {
                    form.SnapToScreen = Boolean.Parse(split[0]);
                    form.SnapToScreenSide = (ScreenSide)Enum.Parse(typeof(ScreenSide), split[1]);
                    form.TopMost = Boolean.Parse(split[2]);
                }
            }
        }
        /// <summary>
        /// Re-evaluates the caption whenever the main form config changes.
        /// </summary>
        private void Appconf_configChanged(object sender, EventArgs e)
        {
            UpdateTitle();
        }

        /// <summary>
        /// Called from another thread, it runs itself synchronously on the main form's thread. The
        /// caption is AppTitle when that is non-empty, otherwise the name captured in Init, so
        /// clearing AppTitle restores the original caption. The form is focused afterwards.
        /// </summary>
        private void UpdateTitle()
        {
            if(mainform.InvokeRequired)
            {
                mainform.Invoke(new MethodInvoker(UpdateTitle));
            }
            else
            {
                if (!string.IsNullOrEmpty(appconf.AppTitle.Value))
                {
                    contactcenterForm.Text = appconf.AppTitle.Value;
                
                }
                else
                {
                    contactcenterForm.Text = name;
                }
                contactcenterForm.Focus();
            }
        }
        
        /// <summary>
        /// Explicit IHeadset members: the property reports the cached mute flag, and the
        /// HeadsetChanged accessors forward to the private headset_DataChanged event.
        /// </summary>
        bool ContactCenter.IHeadset.HeadsetMuted => this.headsetMuted;
        event EventHandler headset_DataChanged;
        event EventHandler ContactCenter.IHeadset.HeadsetChanged { add => this.headset_DataChanged += value; remove => this.headset_DataChanged -= value; }

        /// <summary>
        /// Raises the event with this object as sender; the null-conditional call skips it when
        /// there are no subscribers.
        /// </summary>
        private void OnHeadset_DataChanged()
        {
            this.headset_DataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the adaptor's muted flag before notifying, so listeners that read HeadsetMuted
        /// see the new value.
        /// </summary>
        private void DeviceAdaptorEvents_MuteActivated(object sender, DevicesAdaptorEvents.MuteActivatedEventArgs e)
        {
            this.headsetMuted = e.muted;
            this.OnHeadset_DataChanged();
        }

        /// <summary>
        /// Reapplies the shortcuts on every configuration apply.
        /// </summary>
        void configurator_Apply(object sender, EventArgs e)
        {
            UpdateShortcuts();
        }

        /// <summary>
        /// Registers each configured key combination with its handler under the Contact Center
        /// group and a localized description. Both GlobalPick and Pick lead to OnShortcut_Pick.
        /// Afterwards the texts of eight shortcuts are copied to the control's button hints.
        /// </summary>
        private void UpdateShortcuts()
        {
            keyactionprovider.RegisterShortCut(config.Shortcuts.Dial, OnShortcut_Dial, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutDial));
            keyactionprovider.RegisterShortCut(config.Shortcuts.End, OnShortcut_End, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutEnd));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Hold, OnShortcut_Hold, "Contact Center", langconf.EntryString(LanguageIdentifiers.Hold));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Pick, OnShortcut_Pick, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutPick));
            keyactionprovider.RegisterShortCut(config.Shortcuts.GlobalPick, OnShortcut_Pick, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutGlobalPick));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Resume, OnShortcut_Resume, "Contact Center", langconf.EntryString(LanguageIdentifiers.Resume));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Toggle, OnShortcut_Toggle, "Contact Center", langconf.EntryString(LanguageIdentifiers.Toggle));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Transfer, OnShortcut_Transfer, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutTransfer));
            keyactionprovider.RegisterShortCut(config.Shortcuts.EndWrapup, OnShortcut_Endwrapup, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutEndWrapup));
            keyactionprovider.RegisterShortCut(config.Shortcuts.PlayCallbackMessage, OnShortcut_PlaybackCallbackMessage, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutPlayCallbackMessage));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Lookup, OnShortcut_LookupCaller, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutLookup));
            keyactionprovider.RegisterShortCut(config.Shortcuts.SetStatusAvailable, OnShortcut_SetStatusAvailable, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutToggleLogin, "Toggle login/logout"));
            keyactionprovider.RegisterShortCut(config.Shortcuts.SetStatusUnavailable, OnShortcut_SetStatusUnavailable, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutToggleStandby, "Toggle standby"));
            keyactionprovider.RegisterShortCut(config.Shortcuts.DTMF, OnShortcut_DTMF, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutDtmf, "DTMF pad"));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Record, OnShortcut_Record, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutRecord));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Notes, OnShortcut_Notes, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutNotes, "Show history for active call"));
            keyactionprovider.RegisterShortCut(config.Shortcuts.Finish, OnShortcut_Finish, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutFinish, "Finish callback/reason code"));
            keyactionprovider.RegisterShortCut(config.Shortcuts.AdministerQueue, OnShortcut_AdministerQueue, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutAdministerQueues, "Administer queues"));
            keyactionprovider.RegisterShortCut(config.Shortcuts.CallHistory, OnShortcut_CallHistory, "Contact Center", langconf.EntryString(LanguageIdentifiers.ShortcutCallHistory, "Call History"));
            // The login hint shows SetStatusAvailable and the logout hint shows
            // SetStatusUnavailable; an unset shortcut gives an empty hint.
            TData.ContactCenter.LoginShortcut = config.Shortcuts.SetStatusAvailable?.ToString() ?? "";
            TData.ContactCenter.LogoutShortcut = config.Shortcuts.SetStatusUnavailable?.ToString() ?? "";
            TData.ContactCenter.DialShortcut = config.Shortcuts.Dial?.ToString() ?? "";
            TData.ContactCenter.TransferShortcut = config.Shortcuts.Transfer?.ToString() ?? "";
            TData.ContactCenter.HoldShortcut = config.Shortcuts.Hold?.ToString() ?? "";
            TData.ContactCenter.EndShortcut = config.Shortcuts.End?.ToString() ?? "";
            TData.ContactCenter.EndWrapupShortcut = config.Shortcuts.EndWrapup?.ToString() ?? "";
            TData.ContactCenter.ResumeShortcut = config.Shortcuts.Resume?.ToString() ?? "";
        }

        /// <summary>
        /// Writes UseEnterAndDial into the control only when it differs, so an unchanged config
        /// does not touch the property.
        /// </summary>
        void configurator_BeforeApply(object sender, EventArgs e)
        {
            if (config.Behaviour.UseEnterAndDial != form.ContactCenter.EnterAndDial)
            {
                form.ContactCenter.EnterAndDial = config.Behaviour.UseEnterAndDial;
            }
        }

        /// <summary>
        /// Saves OuterLayoutParam under the current user's ID with the same keys Init loads from.
        /// </summary>
        void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            configurator.StringConfigEntryHandler.Save(GetArgument<ZydeskUserIdentifier>().ZydeskUser.ID.Value, 1, ConfigIDs.ZyDesk_CC_Layout, OuterLayoutParam, false);
        }

        void ContactCenter_RemoveButtonFocusRequest(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unless DisableHelpOnControl is set, the hints show exactly while the last pressed key is
        /// right Control; pressing any other key hides them.
        /// </summary>
        void Keyboard_KeyDown(object sender, KeyEventArgs e)
        {
            if (!config.ContactCenter.DisableHelpOnControl)
            {
                TData.ContactCenter.ShowShortcuts = e.KeyCode == Keys.RControlKey;
            }
        }

        /// <summary>
        /// Any key release hides the hints, even when DisableHelpOnControl is set.
        /// </summary>
        void Keyboard_KeyUp(object sender, KeyEventArgs e)
        {
            TData.ContactCenter.ShowShortcuts = false;
        }
        
        /// <summary>
        /// Rebuilds the main form text from the layout set carried in e.Taga0.
        /// </summary>
        void layouthandler_ItemsLoaded(Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            UpdateMainFormText(e.Taga0);
        }
        
        /// <summary>
        /// Called from another thread, it posts itself asynchronously with BeginInvoke. A non-empty
        /// AppTitle wins. Otherwise a derived set named with the v_ prefix shows as ZyDesk - name
        /// without the prefix, so v_Sales gives ZyDesk - Sales. Any other set shows the caption
        /// stored in Init.
        /// </summary>
        private void UpdateMainFormText(Layoutset set)
        {
            if(mainform.InvokeRequired)
            {
                mainform.BeginInvoke(new UpdateMainFormTextHandler(UpdateMainFormText), set);
            }
            else
            {
                if (!(string.IsNullOrEmpty(appconf.AppTitle.Value)))
                {
                    mainform.Text = appconf.AppTitle.Value;
                }
                else
                {
                    // This local name shadows the field, hence this.name below for the stored
                    // caption.
                    string name = set.Name;
                    if (set.IsDeducted && name.StartsWith("v_"))
                    {
                        name = name.Remove(0, 2);
                        mainform.Text = string.Format("ZyDesk - {0}", name);
                    }
                    else
                    {
                        mainform.Text = this.name;
                    }
                }
            }
        }
        
        private void OpenHistoryForm()
        {
            TData.ContactCenter.ShowHistoryForm(null);
        }
        
        /// <summary>
        /// Pushes the provider's notification lines straight into the news ticker.
        /// </summary>
        void notificationProvider_NotificationsUpdated(string[] notifications)
        {
            TData.NewsTicker.NewsText = notifications;
        }

        /// <summary>
        /// Runs when no MdiForm is active and cancels events for twelve of the shortcuts, from Dial
        /// through SetStatusUnavailable. GlobalPick, DTMF, Record, Notes, Finish, AdministerQueue
        /// and CallHistory are not checked here. Matching uses Equals on the key collection, and
        /// the chain stops at the first match.
        /// </summary>
        void KeyActionProvider_CancelKeyEvent(object sender, KeyActionProvider.CancelKeyActionEventArgs e)
        {
            if (!MdiForm.HasActiveForm)
            {
                if (e.KeyCollection.Equals(config.Shortcuts.Dial))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.End))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.Hold))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.Pick))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.Resume))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.Toggle))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.Transfer))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.EndWrapup))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.PlayCallbackMessage))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.Lookup))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.SetStatusAvailable))
                {
                    e.Cancel = true;
                }
                else if (e.KeyCollection.Equals(config.Shortcuts.SetStatusUnavailable))
                {
                    e.Cancel = true;
                }
            }
        }
        #region ShortCuts
        /// <summary>
        /// Each shortcut handler returns true when it acted and false otherwise. Most act only when
        /// MdiForm.HasActiveForm is true, which is the opposite of the condition in the cancel
        /// hook.
        /// </summary>
        private bool OnShortcut_Finish(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressFinish();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gated on the control being visible rather than on an active form; runs the incoming
        /// channel's history command.
        /// </summary>
        private bool OnShortcut_Notes(object sender, EventArgs e)
        {
            if (TData.ContactCenter.Visible)
            {
                TData.ContactCenter.ActiveChannelsMainView.ActiveChannelsViewModel.IncommingChannel.HistoryCommand.Execute(null);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Toggles recording through the control's record press.
        /// </summary>
        private bool OnShortcut_Record(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressRecord();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Logs the active-form state before deciding. Because of the null-conditional Show, it
        /// still returns true when the window argument is null.
        /// </summary>
        private bool OnShortcut_AdministerQueue(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(LogId, string.Format("OnShortcut_AdministerQueue, HasActiveForm = {0}", MdiForm.HasActiveForm));
            if (MdiForm.HasActiveForm)
            {
                GetArgument<AdministerQueuesWindow>()?.Show();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same pattern as AdministerQueue, for the call history window.
        /// </summary>
        private bool OnShortcut_CallHistory(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(LogId, string.Format("OnShortcut_CallHistory, HasActiveForm = {0}", MdiForm.HasActiveForm));
            if (MdiForm.HasActiveForm)
            {
                GetArgument<CallHistoryWindow>()?.Show();
                return true;
            }
            return false;
        }
        private bool OnShortcut_Dial(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressDial();
                return true;
            }
            return false;
        }
        private bool OnShortcut_End(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressEnd();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Hold, Resume and Toggle all map to the same hold/resume press, so they differ only in
        /// key and description.
        /// </summary>
        private bool OnShortcut_Hold(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressHoldResume();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Not gated: it answers through the active channels view model whenever the key fires and
        /// always reports the key as handled. GlobalPick also lands here.
        /// </summary>
        private bool OnShortcut_Pick(object sender, EventArgs e)
        {
            TData.ContactCenter.ActiveChannelsMainView.ActiveChannelsViewModel.AnswerCommand.Execute(null);
            return true;
        }
        private bool OnShortcut_Resume(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressHoldResume();
                return true;
            }
            return false;
        }
        private bool OnShortcut_Toggle(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressHoldResume();
                return true;
            }
            return false;
        }
        private bool OnShortcut_Transfer(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressTransfer();
                return true;
            }
            return false;
        }
        private bool OnShortcut_Endwrapup(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressEndWrapup();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gated on visibility like Notes; runs the callback listen command of the active channels
        /// view model.
        /// </summary>
        private bool OnShortcut_PlaybackCallbackMessage(object sender, EventArgs e)
        {
            if (TData.ContactCenter.Visible)
            {
                TData.ContactCenter.ActiveChannelsMainView.ActiveChannelsViewModel.CallbackListenCommand.Execute(null);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gated on visibility; runs the incoming channel's lookup command.
        /// </summary>
        private bool OnShortcut_LookupCaller(object sender, EventArgs e)
        {
            if (TData.ContactCenter.Visible)
            {
                TData.ContactCenter.ActiveChannelsMainView.ActiveChannelsViewModel.IncommingChannel.LookupCommand.Execute(null);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Toggles login and logout through PressLogInOut, matching its registered description.
        /// </summary>
        private bool OnShortcut_SetStatusAvailable(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(LogId, "OnShortcut_SetStatusAvailable");
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressLogInOut();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Toggles standby through PressStandby.
        /// </summary>
        private bool OnShortcut_SetStatusUnavailable(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(LogId, "OnShortcut_SetStatusUnavailable");
            if (MdiForm.HasActiveForm)
            {
                TData.ContactCenter.PressStandby();
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Clicks the DTMF button, so the popup toggles exactly as with the mouse, dtmfshown
        /// included.
        /// </summary>
        private bool OnShortcut_DTMF(object sender, EventArgs e)
        {
            if (MdiForm.HasActiveForm)
            {
                ((Button)TData.ContactCenter.ButtonDTMF).PerformClick();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closing the contact center form also closes the main form.
        /// </summary>
        void data_FormClosing(object sender, FormClosingEventArgs e)
        {
            izydeskform.Close();
        }
        #endregion
        
        #region ILanguage Members
        /// <summary>
        /// Callback the tab control uses to lock or release the window height. Called from another
        /// thread, it runs through a synchronous Invoke. Forcing pins the height to the requested
        /// height plus 300, so 200 becomes a fixed 500. Releasing allows 530 to 1300. Any exception
        /// from the resizing is swallowed.
        /// </summary>
        private void TabControlForceHeight(bool force, int height)
        {
            if (TData.InvokeRequired)
            {
                TData.Invoke(new System.Action(() => TabControlForceHeight(force, height)));
            }
            else
            {
                try
                {
                    if (force)
                    {
                        TData.ResizableBottom = false;
                        TData.ResizableTop = false;
                        // The 300 pixels are added to the tab control's requested height; minimum
                        // and maximum are both set to the result so the form cannot be resized
                        // vertically.
                        forcedHeight = height + 300;
                        TData.Height = forcedHeight;
                        TData.MinimumSize = new Size(TData.Width, forcedHeight);
                        TData.MaximumSize = new Size(TData.Width, this.forcedHeight);
                        TData.Resizeable = false;
                    }
                    else
                    {
                        // Releasing turns edge resizing back on without the corners and clears
                        // forcedHeight.
                        TData.ResizableBottomWithoutCorner = true;
                        TData.ResizableTopWithoutCorner = true;
                        forcedHeight = 0;
                        // A release with height 0 keeps the current height; any other value resets
                        // it to 535 inside the 530 to 1300 range.
                        if (height != 0)
                        {
                            TData.Height = 535;
                        }
                        TData.MinimumSize = new Size(TData.Width, 530);
                        TData.MaximumSize = new Size(TData.Width, 1300);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Each ILanguage member is an explicit implementation that looks up langconf.EntryString
        /// for its identifier on every access; members with a second argument pass an English
        /// default text.
        /// </summary>
        string ContactCenter.ILanguage.Queues
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Queues);
            }
        }
        
        string ContactCenter.ILanguage.Agents
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Agents);
            }
        }
        
        string ContactCenter.ILanguage.Calls
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Calls);
            }
        }
        
        string ContactCenter.ILanguage.Login
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Login);
            }
        }
        
        string ContactCenter.ILanguage.Logout
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Logout);
            }
        }
        
        string ContactCenter.ILanguage.Hold
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Hold);
            }
        }
        
        string ContactCenter.ILanguage.Resume
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Resume);
            }
        }
        
        string ContactCenter.ILanguage.Toggle
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Toggle);
            }
        }
        
        string ContactCenter.ILanguage.Hangup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Hangup);
            }
        }
        
        string ContactCenter.ILanguage.SkipWrapup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.SkipWrapup);
            }
        }

        
        string ContactCenter.ILanguage.NewCall
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NewCall);
            }
        }
        
        string ContactCenter.ILanguage.NewCallback
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NewCallback);
            }
        }
        
        string ContactCenter.ILanguage.CallerHungUp
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallerHungUp);
            }
        }
        
        string ContactCenter.ILanguage.CallbackDialing
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallbackDialing);
            }
        }
        
        string ContactCenter.ILanguage.CallbackTalking
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallbackTalking);
            }
        }
        
        string ContactCenter.ILanguage.CallbackOnHold
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallbackOnHold);
            }
        }
        
        string ContactCenter.ILanguage.NewCallTalking
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NewCallTalking);
            }
        }
        
        string ContactCenter.ILanguage.NewCallOnHold
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NewCallOnHold);
            }
        }
        
        string ContactCenter.ILanguage.OutgoingDialing
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.OutgoingDialing);
            }
        }
        
        string ContactCenter.ILanguage.OutgoingTalking
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.OutgoingTalking);
            }
        }
        
        string ContactCenter.ILanguage.OutgoingOnHold
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.OutgoingOnHold);
            }
        }
        
        string ContactCenter.ILanguage.NoCalls
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NoCalls);
            }
        }
        
        string ContactCenter.ILanguage.History
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.History);
            }
        }
        
        string ContactCenter.ILanguage.Lookup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Lookup);
            }
        }
        
        /// <summary>
        /// Answer has a default, and AnswerInfo builds its own default from the Answer text.
        /// </summary>
        string ContactCenter.ILanguage.Answer
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Answer, "Answer");
            }
        }
        
        string ContactCenter.ILanguage.AnswerInfo
        {
            get
            {
                // Default is the Answer entry plus " (info)", giving Answer (info) when Answer has
                // no entry of its own.
                return langconf.EntryString(LanguageIdentifiers.AnswerInfo, langconf.EntryString(LanguageIdentifiers.Answer, "Answer") + " (info)");
            }
        }
        
        string ContactCenter.ILanguage.Anumber
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Anumber);
            }
        }
        
        string ContactCenter.ILanguage.WaitingTime
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.WaitingTime);
            }
        }
        
        string ContactCenter.ILanguage.CallStatus
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallStatus);
            }
        }
        
        string ContactCenter.ILanguage.Queue
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Queue);
            }
        }
        
        string ContactCenter.ILanguage.FirstQueue
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.FirstQueue, "First queue");
            }
        }
        
        string ContactCenter.ILanguage.LoggedOut
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.LoggedOut);
            }
        }
        
        string ContactCenter.ILanguage.Disconnected
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Disconnected);
            }
        }
        
        string ContactCenter.ILanguage.Idle
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Idle);
            }
        }
        
        string ContactCenter.ILanguage.Busy
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Busy);
            }
        }
        
        string ContactCenter.ILanguage.Wrapup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Wrapup);
            }
        }
        
        string ContactCenter.ILanguage.Away
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Away);
            }
        }
        
        string ContactCenter.ILanguage.Agent
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Agent);
            }
        }
        
        string ContactCenter.ILanguage.SubscribedQueues
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.SubscribedQueues);
            }
        }
        
        string ContactCenter.ILanguage.EditSubscribedQueues
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.EditSubscribedQueues);
            }
        }
        
        string ContactCenter.ILanguage.AllQueues
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.AllQueues);
            }
        }
        
        string ContactCenter.ILanguage.MyQueues
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.MyQueues, "My queues");
            }
        }
        
        string ContactCenter.ILanguage.QueueGroup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.QueueGroup, "Queue group");
            }
        }
        
        string ContactCenter.ILanguage.NoName
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NoName);
            }
        }
        
        string ContactCenter.ILanguage.Unknown
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Unknown);
            }
        }
        
        string ContactCenter.ILanguage.AverageCallDuration
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.AverageCallDuration);
            }
        }
        
        string ContactCenter.ILanguage.AnsweredCallsToday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.AnsweredCallsToday);
            }
        }
        
        string ContactCenter.ILanguage.EndWrapup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.EndWrapup);
            }
        }
        
        /// <summary>
        /// Weekday names, each a separate entry with no default.
        /// </summary>
        string ContactCenter.ILanguage.Monday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Monday);
            }
        }
        
        string ContactCenter.ILanguage.Tuesday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Tuesday);
            }
        }
        
        string ContactCenter.ILanguage.Wednesday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Wednesday);
            }
        }
        
        string ContactCenter.ILanguage.Thursday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Thursday);
            }
        }
        
        string ContactCenter.ILanguage.Friday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Friday);
            }
        }
        
        string ContactCenter.ILanguage.Saturday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Saturday);
            }
        }
        
        string ContactCenter.ILanguage.Sunday
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Sunday);
            }
        }
        
        string ContactCenter.ILanguage.Note
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Note);
            }
        }
        
        string ContactCenter.ILanguage.Description
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Description);
            }
        }
        
        string ContactCenter.ILanguage.Time
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Time);
            }
        }
        
        string ContactCenter.ILanguage.RemoveCallback
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.RemoveCallback);
            }
        }
        
        string ContactCenter.ILanguage.Reason
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Reason);
            }
        }
        
        string ContactCenter.ILanguage.Select
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Select);
            }
        }
        
        string ContactCenter.ILanguage.PostponeCallback
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.PostponeCallback);
            }
        }
        
        string ContactCenter.ILanguage.Reschedule
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Reschedule);
            }
        }
        
        string ContactCenter.ILanguage.Minutes
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Minutes);
            }
        }
        
        string ContactCenter.ILanguage.Hour
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Hour);
            }
        }
        
        string ContactCenter.ILanguage.Hours
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Hours);
            }
        }
        
        string ContactCenter.ILanguage.Enqueued
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Enqueued);
            }
        }
        
        string ContactCenter.ILanguage.Current
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Current);
            }
        }
        
        /// <summary>
        /// Reads the CallControlCancel entry, the same identifier as the CallControlCancel member,
        /// but without a default.
        /// </summary>
        string ContactCenter.ILanguage.Cancel
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallControlCancel);
            }
        }
        
        string ContactCenter.ILanguage.Save
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Save);
            }
        }
        
        string ContactCenter.ILanguage.Seconds
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Seconds);
            }
        }
        
        string ContactCenter.ILanguage.Day
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Day);
            }
        }
        
        string ContactCenter.ILanguage.Days
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Days);
            }
        }
        
        string ContactCenter.ILanguage.Success
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Success);
            }
        }
        
        string ContactCenter.ILanguage.NoAnswer
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NoAnswer);
            }
        }
        
        string ContactCenter.ILanguage.Other
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Other);
            }
        }
        
        string ContactCenter.ILanguage.Custom
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Custom);
            }
        }
        
        string ContactCenter.ILanguage.Finish
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Finish);
            }
        }
        
        string ContactCenter.ILanguage.Result
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Result);
            }
        }
        
        string ContactCenter.ILanguage.Callback
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Callback);
            }
        }
        
        string ContactCenter.ILanguage.MessageLeftStopCallingAndHearNow
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.MessageLeftStopCallingAndHearNow);
            }
        }
        
        string ContactCenter.ILanguage.CallbackMessage
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallbackMessage);
            }
        }
        
        string ContactCenter.ILanguage.ExtendWrapup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.ExtendWrapup, "Extend wrapup");
            }
        }
        
        string ContactCenter.ILanguage.ExtendOfferTimeout
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.ExtendOfferTimeout, "Extend offer");
            }
        }

        
        string ContactCenter.ILanguage.SameDepartment
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.SameDepartment);
            }
        }
        
        string ContactCenter.ILanguage.All
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.All);
            }
        }
        
        string ContactCenter.ILanguage.LoggedIn
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.LoggedIn);
            }
        }
        
        string ContactCenter.ILanguage.SameQueueGroup
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.SameQueueGroup);
            }
        }
        
        string ContactCenter.ILanguage.Call
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Call);
            }
        }
        
        string ContactCenter.ILanguage.Play
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Play);
            }
        }
        
        /// <summary>
        /// Texts for entering a new number in call control, each with a default.
        /// </summary>
        string ContactCenter.ILanguage.CallControlHeader
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallControlHeader, "Enter new number");
            }
        }
        
        string ContactCenter.ILanguage.CallControlNumber
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallControlNumber, "Number");
            }
        }
        
        string ContactCenter.ILanguage.CallControlCancel
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallControlCancel, "Cancel");
            }
        }
        
        string ContactCenter.ILanguage.CallCustom
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallCustom, "Call custom number");
            }
        }
        
        string ContactCenter.ILanguage.CallbackNumber
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CallbackNumber);
            }
        }
        
        string ContactCenter.ILanguage.DialbackNumber
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.DialbackNumber, "Dialout number");
            }
        }
        
        string ContactCenter.ILanguage.Close
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Close, "Close");
            }
        }
        
        string ContactCenter.ILanguage.Dial
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Dial);
            }
        }
        
        string ContactCenter.ILanguage.Transfer
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Transfer);
            }
        }
        
        string ContactCenter.ILanguage.Notes
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Notes);
            }
        }
        
        string ContactCenter.ILanguage.NoNotes
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NoNotes);
            }
        }
        
        string ContactCenter.ILanguage.PrivateQueueName
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.PrivateQueueName);
            }
        }
        
        string ContactCenter.ILanguage.PlayingMessage
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.PlayingMessage);
            }
        }
        
        string ContactCenter.ILanguage.Stop
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Stop);
            }
        }
        
        /// <summary>
        /// Standby texts all carry defaults, while the older status words above do not.
        /// </summary>
        string ContactCenter.ILanguage.EnterStandby
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.EnterStandby, "Enter standby");
            }
        }
        
        string ContactCenter.ILanguage.LeaveStandby
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.LeaveStandby, "Leave standby");
            }
        }
        
        string ContactCenter.ILanguage.Standby
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Standby, "Standby");
            }
        }
        
        string ContactCenter.ILanguage.LoginStandby
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.LoginStandby, "Login as standby");
            }
        }
        
        string ContactCenter.ILanguage.Name
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Name, "Name");
            }
        }
        
        string ContactCenter.ILanguage.Number
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Number, "Number");
            }
        }
        
        string ContactCenter.ILanguage.Unavailable
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.Unavailable, "Unavailable");
            }
        }
        
        string ContactCenter.ILanguage.QueuesStandby
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.QueuesStandby, "Standby");
            }
        }
        string ContactCenter.ILanguage.Inactive
        {
            get
            {
                // Strips every ampersand from the text, so &Inactive becomes Inactive.
                return langconf.EntryString(LanguageIdentifiers.Inactive, "Inactive").Replace("&", "");
            }
        }
        
        string ContactCenter.ILanguage.PhoneBusy
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.PhoneBusy, "Phone busy");
            }
        }
        
        string ContactCenter.ILanguage.WrapupReason
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.WrapupReason, "Reason codes");
            }
        }
        
        /// <summary>
        /// Prompts and buttons for choosing a logout or standby reason code.
        /// </summary>
        string ContactCenter.ILanguage.ReasonCodeLogout
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.ReasonCodeLogout, "Choose reason for logout");
            }
        }
        
        string ContactCenter.ILanguage.ReasonCodeStandby
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.ReasonCodeStandby, "Choose reason for standby");
            }
        }
        string ContactCenter.ILanguage.ReasonAccept
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.ReasonAccept, "Accept");
            }
        }
        string ContactCenter.ILanguage.ReasonCancel
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.ReasonCancel, "Cancel");
            }
        }
        string ContactCenter.ILanguage.DefaultNoteText
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.DefaultNoteText, "Enter note here...");
            }
        }
        string ContactCenter.ILanguage.CreatedText
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.CreatedText, "Created");
            }
        }
        string ContactCenter.ILanguage.NoteText
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.NoteText, "Note");
            }
        }
        string ContactCenter.ILanguage.ShowHistory
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.ShowHistory, "Show History");
            }
        }
        string ContactCenter.ILanguage.AgentNotActiveForTransfer
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.AgentNotActiveForTransfer, "The agent is not currently active! Do you wish to transfer the call anyway?");
            }
        }
        string ContactCenter.ILanguage.AgentNotActiveForTransferMessageTitle
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.AgentNotActiveForTransfer, "Transfer");
            }
        }
        string ContactCenter.ILanguage.MailSent
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.MailSent, "Mail sent");
            }
        }
        string ContactCenter.ILanguage.MailAccepted
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.MailAccepted, "Accepted mail");
            }
        }
        string ContactCenter.ILanguage.DialFailed
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.DialFailed, "Dial failed");
            }
        }
        /// <summary>
        /// Warning text and title about being the last subscriber on a queue, both with defaults.
        /// </summary>
        string ContactCenter.ILanguage.QueueWarning
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.QueueWarning, "Warning: You are last subscriber on queue");
            }
        }
        string ContactCenter.ILanguage.QueueWarningTitle
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.QueueWarningTitle, "Queue subscription");
            }
        }
        string ContactCenter.ILanguage.DialoutText
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.DialoutText, "Dialout");
            }
        }
        string ContactCenter.ILanguage.DialoutNoteText
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.DialoutNoteText, "Note");
            }
        }
        string ContactCenter.ILanguage.DialoutOnBehalfOf
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.DialoutOnBehalfOf, "On behalf of");
            }
        }
        string ContactCenter.ILanguage.HeadsetMuted
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.HeadsetMuted, "Muted");
            }
        }
        /// <summary>
        /// Four tooltip texts for the open line button, one per state, each with an English
        /// default.
        /// </summary>
        string ContactCenter.ILanguage.OpenLineButtonToolTipEstablished
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.OpenLineButton_Established, "Open Line on, line established");
            }
        }
        string ContactCenter.ILanguage.OpenLineButtonToolTipNotEstablished
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.OpenLineButton_NotEstablished, "Open Line on, line not established");
            }
        }
        string ContactCenter.ILanguage.OpenLineButtonToolTipOff
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.OpenLineButton_Off, "Open Line off");
            }
        }
        string ContactCenter.ILanguage.OpenLineButtonToolTipChangingState
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.OpenLineButton_ChangeState, "Open Line on, changing state");
            }
        }
        #endregion
        
        #region INotificationConfig Members
        /// <summary>
        /// Fetches news for the given queue names. It builds the query, runs it through
        /// MsSqlHandler with NewsParser for each row and joins the rows with AppendLine, so every
        /// line, the last one included, ends with a line break. No rows give an empty string.
        /// </summary>
        string INotificationConfig.GetNotifications(List<string> queuenames)
        {
            MsSqlHandler mssql = GetArgument<MsSqlHandler>();
            
            string notificationQuery = CreateGetNewsQuery(queuenames);
            
            Statement statement = new Statement(notificationQuery);
            
            // Request maps each row through NewsParser into the array of news descriptions.
            string[] _notifications = mssql.Request(statement, NewsParser);
            
            StringBuilder message = new StringBuilder();
            
            foreach (string s in _notifications)
            {
                message.AppendLine(s);
            }
            
            return message.ToString();
        }
        
        /// <summary>
        /// Selects non-null newsDescription values from wallboard profiles linked through
        /// wallboard_profile_queues to switch queues with the given names. The three closing
        /// parentheses end the name list and both subqueries.
        /// </summary>
        private string CreateGetNewsQuery(List<string> queuenames)
        {
            string query = "SELECT newsDescription FROM wallboard_profile WHERE newsDescription IS NOT NULL AND id IN (";
            query += "SELECT wallboardProfileId FROM wallboard_profile_queues ";
            query += "WHERE queueId IN (SELECT sq.queue_id FROM switch_queue sq ";
            query += "WHERE name IN (";
            
            for(int i = 0; i < queuenames.Count; i++)
            {
                if (i != 0)
                {
                    query += ",";
                }
                // Each name is wrapped in single quotes with inner quotes doubled, and a null name
                // becomes an empty string, so Sales and O'Neil become 'Sales','O''Neil'.
                query += "'" + (queuenames[i] ?? "").Replace("'", "''") + "'";
            }
            
            query += ")))";
            
            return query;
        }
        
        /// <summary>
        /// Reads column 0 as a string; the IS NOT NULL filter in the query keeps database nulls
        /// away from GetString.
        /// </summary>
        private string NewsParser(System.Data.Common.DbDataReader reader)
        {
            return reader.GetString(0);
        }
        #endregion
        
        #region IImageProvider Members
        /// <summary>
        /// Record button images from the plugin resources: enabled, disabled and actively
        /// recording.
        /// </summary>
        Image ContactCenter.IImageProvider.RecordEnabled
        {
            get { return Plugins.Switch.Properties.Resources.image_record_enabled; }
        }
        
        Image ContactCenter.IImageProvider.RecordDisabled
        {
            get { return Plugins.Switch.Properties.Resources.image_record_disabled; }
        }
        
        Image ContactCenter.IImageProvider.Recording
        {
            get { return Plugins.Switch.Properties.Resources.image_record_active; }
        }
        #endregion

        #region ITransfer Members
        /// <summary>
        /// False when nothing is selected in gantt; otherwise the selected user's voicemail flag.
        /// </summary>
        bool ContactCenter.ITransfer.LyncVoicemailEnabled
        {
            get
            {
                return gantt.LastSelected != null && gantt.LastSelected.LyncVoicemailEnabled;
            }
        }

        /// <summary>
        /// True only when the clicked grid column has TextId gantcolumnvoicemailpresence. With no
        /// clicked column the null-conditional gives null, which never equals the string.
        /// </summary>
        bool ContactCenter.ITransfer.SelectedColumnIsVoicemail => this.gantt.Grid.ClickedColumn?.TextId == "gantcolumnvoicemailpresence";
        #endregion

        #region DTMF
        /// <summary>
        /// Sends the clicked digits through the state machine.
        /// </summary>
        private void dtmfpopup_DigitClicked(object sender, DTMFPopup.DTMFEventArgs e)
        {
            newStateMachine.SendDtmf(e.Digits);
        }

        /// <summary>
        /// Toggles the popup according to dtmfshown. On show, the popup is placed 217 pixels left
        /// of the form and aligned to its top. TopMost is copied from the form so the popup stays
        /// visible next to a topmost form.
        /// </summary>
        private void ButtonDTMF_Click(object sender, EventArgs e)
        {
            if (dtmfshown)
            {
                dtmfpopup.Hide();
                dtmfshown = false;
            }
            else
            {
                dtmfpopup.Location = new Point(form.Left - 217, form.Top);
                Rectangle screenrectangle = Screen.GetWorkingArea(Screen.FromControl(dtmfpopup).WorkingArea);
                Rectangle dtmfrectangle = new Rectangle(dtmfpopup.Location, dtmfpopup.Size);
                screenrectangle = Screen.GetWorkingArea(dtmfrectangle);
                // If the popup's top-left point falls on a different screen from the form, or left
                // of 0, the popup moves to the form's right edge. Example: form.Left 100 gives
                // popup Left -117, so it is placed at form.Right.
                if (Screen.FromPoint(new Point(dtmfpopup.Left, dtmfpopup.Top)).DeviceName != Screen.FromControl(form).DeviceName || dtmfpopup.Left < 0)
                {
                    dtmfpopup.Left = form.Right; 
                }
                dtmfpopup.TopMost = form.TopMost;
                dtmfpopup.Show();
                dtmfshown = true;
            }
        }
        #endregion

        #region Formatter
        /// <summary>
        /// Formats with the phone number formatter when one was found; otherwise returns the number
        /// unchanged.
        /// </summary>
        private string FormatNumber(string number)
        {
            if (formatter != null)
            {
                return this.formatter.FormatString(number);
            }
            return number;
        }
        #endregion
    }
}
