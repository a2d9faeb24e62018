/*
 * Shows a small icon that is green when every registered and monitored connection is up and red
 * otherwise, and keeps the registered connections reconnected. Registrations, connection state
 * changes, a 30 second timer, form load and network availability changes all lead to UpdateStatus,
 * which moves itself onto the UI thread, sets the icon state and tooltip, and starts at most one
 * background reconnect loop when a wanted connection is down. That loop waits with a growing,
 * jittered delay and then queues a connect attempt for each connection that is down. Each
 * registered connection has a desired-online flag at the same list index. Connecting or
 * disconnecting one connection does the same to every other connection with the same positive
 * group number. UpdateStatus does nothing until the MainForm setter's form has fired Load, and
 * nothing after Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Timers;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;



namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    /// <summary>
    /// Show a Connection Icon
    /// </summary>
    public class ConnectionStatus : UserControl, IConnectionStatus
    {
        /// <summary>
        /// Tag passed to every Log call made by this control.
        /// </summary>
        private const string logId = "ConnectionStatus";

        /// <summary>
        /// Bounds of the sleepReconnect wait, which starts at MIN_TIMEOUT and doubles each round:
        /// 5000, 10000, 20000, 40000, 80000, then 120000 for every later round.
        /// </summary>
        private const int MIN_TIMEOUT = 5000;
        private const int MAX_TIMEOUT = 120000;

        /// <summary>
        /// Set by disconnectConnection and cleared by disconnecting_Timer or connectConnection.
        /// While it is true, UpdateStatus does not set a connection's desired flag back to true
        /// just because it is still connected, so a disconnect in progress is not undone.
        /// </summary>
        bool disconnecting = false;

        /// <summary>
        /// Fires on a thread pool thread; UpdateStatus marshals itself onto the UI thread.
        /// </summary>
        System.Timers.Timer checkconnection_timer;
        const int CHECKCONNECTION_INTERVAL = 30000; // check connection every 30 seconds

        /// <summary>
        /// Not started until the first disconnectConnection call. Because AutoReset is true it
        /// keeps firing every 5 seconds after that, and each tick only clears disconnecting.
        /// </summary>
        System.Timers.Timer disconnecting_Timer;
        const int DISCONNECTING_INTERVAL = 5000;    // disconnecting flag is reset after 5 secs

        /// <summary>
        /// Source of the jitter applied to each reconnect wait.
        /// </summary>
        Random rand;

        /// <summary>
        /// connections and connectionsDesiredOnline are parallel lists: entry i of one belongs to
        /// entry i of the other. RegisterConnection and DeregisterConnection add and remove both
        /// together, and every indexed access here depends on that.
        /// </summary>
        private List<IConnection> connections = new List<IConnection>();
        private List<bool> connectionsDesiredOnline = new List<bool>();

        //almost like the registered connections, - but the state of these will also make the
        //show the state of the connectionstatus image (red / green)
        private List<IConnection> monitoredConnections = new List<IConnection>();
        /// <summary>
        /// Singleton; this control subscribes to its state event only if a tunnel was active at
        /// construction.
        /// </summary>
        TunnelItemConverter tunnelItemConverter;
        private string errors;
        /// <summary>
        /// Result of the last UpdateStatus run; OnPaint picks the bitmap from it.
        /// </summary>
        private bool connected;
        ToolTip tip;

        private ConnectionWindow connectionWindow;
        /// <summary>
        /// Tooltip text shown when everything is connected; set by Localize.
        /// </summary>
        private string connectedString;

        private bool offlineMode = false;

        /// <summary>
        /// Starts true so that nothing is blocked before the network state is read in the
        /// constructor.
        /// </summary>
        private bool isOnline = true;
        private bool isclosed = false;
        /// <summary>
        /// Stays true when no tunnel is active, so the tunnel never blocks UpdateStatus in that
        /// case.
        /// </summary>
        private bool isTunnelOnline = true;
        private bool isTunnelActive = false;
        /// <summary>
        /// Guard that keeps at most one sleepReconnect loop queued or running; cleared in that
        /// loop's finally block.
        /// </summary>
        private bool reconnectionThreadRunning = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Carries a connection and its list index through the thread pool state object to
        /// doConnect.
        /// </summary>
        private class ConnectState {
            public IConnection connection;
            public int index;

            public ConnectState(IConnection connection, int index) {
                this.connection = connection;
                this.index = index;
            }
        }

        
        /// <summary>
        /// Set by the main form's Load event; until then UpdateStatus returns at once.
        /// </summary>
        bool formloaded = false;
        private IZydeskForm mainform;

        Bitmap connectedIcon;
        Bitmap disconnectedIcon;


        /// <summary>
        /// Acts only on a real change. Going offline disconnects every registered connection but
        /// keeps the desired flags. Going back online runs UpdateStatus, which then finds wanted
        /// connections down and can start the reconnect loop.
        /// </summary>
        internal bool OfflineMode {
            set {
                if (offlineMode != value) {
                    offlineMode = value;
                    if (offlineMode) {
                        foreach (IConnection connection in connections) {
                            connection.Disconnect();
                        }
                    }
                    else {
                        UpdateStatus();
                    }
                }
            }
        }

        public List<IConnection> MonitoredConnections {
            get { return monitoredConnections; }
        }

        public ConnectionWindow ConnectionWindow {
            get { return connectionWindow; }
        }

        /// <summary>
        /// Must be set for status updates to run, because UpdateStatus waits for the Load event
        /// subscribed here. It also makes the main form own the connection window.
        /// </summary>
        public IZydeskForm MainForm {
            set {
                mainform = value;
                connectionWindow.Owner = mainform as Form;
                value.Load += new System.EventHandler(value_Load);
            }
        }

        private void value_Load(object sender, EventArgs e) {
            formloaded = true;
            UpdateStatus();
        }

        public IList<IConnection> Connections {
            get { return connections; }
        }

        /// <summary>
        /// Linear search by description. Returns the first match, or -1 if no registered connection
        /// has that description.
        /// </summary>
        private int GetConnectionIx(string connectionDescription) {
            for (int i = 0; i < Connections.Count; i++) {
                IConnection connection = Connections[i];
                if (connection.ConnectionDescription.Equals(connectionDescription)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// An unknown description counts as desired online (true). Otherwise returns that
        /// connection's flag.
        /// </summary>
        public bool desiredOnline(string s) {
            bool desiredOnline = true;
            int ix = GetConnectionIx(s);
            if (ix >= 0) {
                if(!connectionsDesiredOnline[ix]) {
                    desiredOnline = false;
                }
            }
            return desiredOnline;
        }

        /// <summary>
        /// For a connection in a positive group, the result is the Connected state of the last
        /// other registered connection in that group, because each match overwrites the previous
        /// one. It is true if there is no other member. For group 0 or less it is the connection's
        /// own desired flag, and an unknown description gives true. For example, if C asks and
        /// group 2 holds A (connected) listed before B (disconnected), the result is false from B.
        /// </summary>
        public bool sameGroupOnline(string s) {
            bool groupOnline = true;
            int ix = -1;
            int myIx = GetConnectionIx(s);
            string descr = "";
            if (myIx >= 0) {
                ix = connections[myIx].ConnectionGroup;
                if (ix > 0) {
                    for (int j = 0; j < connections.Count; j++) {
                        if (j != myIx && connections[j].ConnectionGroup == ix) {
                            groupOnline = connections[j].Connected;
                            descr = connections[j].ConnectionDescription;
                        }
                    }
                }
                else {
                    groupOnline = connectionsDesiredOnline[myIx];
                }
            }
            Log.LogOkLowLevel(logId, string.Format("desiredOnlineGroup, caller description = {0}, same group desc = {1}, connectionGroup = {2}, online = {3}", s, descr, ix, groupOnline));
            return groupOnline;
        }

        /// <summary>
        /// True only if every desired flag is true. With no registered connections it is true.
        /// </summary>
        public bool desiredOnline() {
            for (int i = 0; i < connectionsDesiredOnline.Count; i++) {
                if(!connectionsDesiredOnline[i]) {
                    return false;
                }
            }
            return true;
        }
   
        private void disconnecting_Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            disconnecting = false;
        }

        /// <summary>
        /// Index i must be a valid index into connections. Flags are cleared before Disconnect so
        /// that the UpdateStatus triggered by the resulting state change does not queue a reconnect
        /// for these connections. Restarting the timer gives the disconnect about 5 seconds before
        /// desired flags can be restored.
        /// </summary>
        public void disconnectConnection(int i)
        {
            Log.LogOkLowLevel(logId, string.Format("disconnectConnection for {0}", connections[i].ConnectionDescription));

            disconnecting = true;
            disconnecting_Timer.Start();

            connectionsDesiredOnline[i] = false;
            connections[i].Disconnect();
            int grp = connections[i].ConnectionGroup;
            // Group 0 or less means the connection is ungrouped, so only connection i is
            // disconnected.
            if(grp > 0)
            {// disconnect connections in the same group
                for(int j=0;j<connections.Count;j++) {
                    if(j != i && connections[j].ConnectionGroup == grp) {
                        connectionsDesiredOnline[j] = false;
                        connections[j].Disconnect();
                        Log.LogOkLowLevel(logId, "disconnectConnection. Disconnect " + connections[j].ConnectionDescription);
                    }
                }
            }
        }

        /// <summary>
        /// Marks connection i, and then each other member of its positive group, as desired and
        /// calls Connect on it. The pending output is ignored. An exception from any Connect is
        /// logged and stops the remaining group members from being connected.
        /// </summary>
        public void connectConnection(int i) {
            Log.LogOkLowLevel(logId, string.Format("connectConnection for {0}", connections[i].ConnectionDescription));
            try {
                disconnecting = false;
                connectionsDesiredOnline[i] = true;
                bool bPending = false;

                connections[i].Connect(out bPending);

                int grp = connections[i].ConnectionGroup;
                if (grp > 0) {// connect all connections in the same group
                    for (int j = 0; j < connections.Count; j++) {
                        if (j != i && connections[j].ConnectionGroup == grp) {
                            connectionsDesiredOnline[j] = true;
                            Log.LogOkLowLevel(logId, "connectConnection Connect, " + connections[j].ConnectionDescription);
                            connections[j].Connect(out bPending);
                        }
                    }
                }
            }
            catch (Exception ex) {
                Log.LogExceptionLowLevel(logId, "connectConnection. Connection failed:", ex);
            }
        }

        /// <summary>
        /// Unlike connectConnection, this leaves the desired flags unchanged, and a group number of
        /// 0 or less connects nothing. The first exception ends the loop.
        /// </summary>
        public void ConnectGroup(int connectionGroup)
        {
            try
            {
                if (connectionGroup > 0)
                {
                    for (int i = 0; i < connections.Count;i++ )
                    {
                        if (connections[i].ConnectionGroup == connectionGroup)
                        {
                            Log.LogOkLowLevel(logId, string.Format("ConnectGroup {0}, {1}", connectionGroup, connections[i].ConnectionDescription));
                            bool bPending;
                            connections[i].Connect(out bPending);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "ConnectGroup. Connection failed:", ex);
            }
        }
        

        /// <summary>
        /// The tooltip and window are created before the timer starts, because the first tick's
        /// UpdateStatus uses them. The network availability handler is also attached here.
        /// </summary>
        public ConnectionStatus()
        {
           
            InitializeComponent();

            // Seeded from the current millisecond (0 to 999).
            rand = new Random(DateTime.Now.Millisecond); //for the reconnection thread

            tip = new ToolTip();

            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ConnectionStatus_MouseDoubleClick);

            connectionWindow = new ConnectionWindow(this);
            // Initial network state; NetworkChange_NetworkAvailabilityChanged keeps it current
            // afterwards.
            isOnline = NetworkInterface.GetIsNetworkAvailable();
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);

            tunnelItemConverter = TunnelItemConverter.Instance;
            // A tunnel that becomes active later is not watched, and isTunnelOnline then stays
            // true.
            if (tunnelItemConverter.TunnelActive)
            {
                tunnelItemConverter.TunnelStateChangedEvent += new TunnelItemConverter.TunnelStateEventHandler(tunnelItemConverter_TunnelStateChangedEvent);
                isTunnelActive = true;
            }
      
            //timer for checking connections
            checkconnection_timer = new System.Timers.Timer();
            checkconnection_timer.AutoReset = true;
            checkconnection_timer.Elapsed += new ElapsedEventHandler(checkconnection_timer_Elapsed);
            checkconnection_timer.Interval = CHECKCONNECTION_INTERVAL;
            checkconnection_timer.Start();

            // Created but not started here; disconnectConnection starts it.
            disconnecting_Timer = new System.Timers.Timer();
            disconnecting_Timer.AutoReset = true;
            disconnecting_Timer.Interval = DISCONNECTING_INTERVAL;
            disconnecting_Timer.Elapsed += new ElapsedEventHandler(disconnecting_Timer_Elapsed);
        }

        /// <summary>
        /// Only records the state. The next UpdateStatus, from the timer or a state change, acts on
        /// it.
        /// </summary>
        void tunnelItemConverter_TunnelStateChangedEvent(object sender, TunnelItemConverter.TunnelConnectionState state)
        {
            isTunnelOnline = state == TunnelItemConverter.TunnelConnectionState.Connected;
            Log.LogWarningLowLevel(logId, string.Format("tunnelItemConverter_TunnelStateChangedEvent. isTunnelOnline = {0}", isTunnelOnline));
        }

        void checkconnection_timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Must be called before the first paint, since OnPaint draws these bitmaps. The control's
        /// width follows the connected icon.
        /// </summary>
        internal void SetBitmaps(Bitmap connected, Bitmap disconnected) {
            connectedIcon = connected;
            disconnectedIcon = disconnected;
            Width = connectedIcon.Width;
        }

        /// <summary>
        /// Both bitmaps are drawn at the connected icon's size from the top-left corner.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (connected)
                e.Graphics.DrawImage(connectedIcon, new Rectangle(0, 0, connectedIcon.Width, connectedIcon.Height));
            else
                e.Graphics.DrawImage(disconnectedIcon, new Rectangle(0, 0, connectedIcon.Width, connectedIcon.Height));
        }

        /// <summary>
        /// isclosed is set before the connections are disconnected. The state change events that
        /// follow then return at once from UpdateStatus, and a running sleepReconnect or doConnect
        /// stops. Desired flags are left unchanged.
        /// </summary>
        public void Close()
        {
            Log.LogOkTopLevel(logId, "Closing application: Close connections");
            checkconnection_timer.Stop();
            isclosed = true;
            SetDisconnectAll();
        }

        //It's possible to listen to the two events to detect if the network are moved to offline state, but
        //it doesn't appear to provoke the event in all offline / online state changes.
        // it appears that AddressChanged gets called but feels hacky. E.g. as timer has to be modified, once we hear something
        // AddressesChanged appears to be called as last when we are in online mode ? 
        // function could maybe be prolonged to handle setting to offline / online.
        void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            // When the network returns, each wanted connection that is down is connected directly,
            // unless offline mode is on. The reconnect loop is not used for this.
            if (e.IsAvailable)
            {
                Log.LogOkTopLevel(logId, "Network cable plugged in");
                isOnline = true;

                for (int i = 0; i < connections.Count; i++)
                {
                    if (!offlineMode && connectionsDesiredOnline[i] && !connections[i].Connected)
                    {
                        bool bPending;
                        connections[i].Connect(out bPending);
                    }
                }

            }
            else
            {
                // Disconnects everything but keeps the desired flags, so the available branch can
                // reconnect them later. isOnline false also ends a running sleepReconnect loop.
                Log.LogOkTopLevel(logId, "Network cable unplugged");
                isOnline = false;
                SetDisconnectAll();
            }
        }

        /// <summary>
        /// Goes through disconnectConnection, so desired flags are cleared. A grouped connection is
        /// disconnected once for each member of its group.
        /// </summary>
        public void DisconnectAll()
        {
            for (int i = 0; i < Connections.Count; i++) {
                disconnectConnection(i);
            }
        }

        /// <summary>
        /// Goes through connectConnection, so every desired flag becomes true and a grouped
        /// connection is connected once for each member of its group.
        /// </summary>
        public void ConnectAll()
        {
            Log.LogOkLowLevel(logId, "ConnectAll");

            for (int i = 0; i < Connections.Count; i++) {
                connectConnection(i);
            }
        }

        /// <summary>
        /// ALl registered connections
        /// </summary>
        /// <returns></returns>
        public bool Connected() {
            // Checks only registered connections, not monitored ones. With none registered it is
            // true.
            bool connected = true;
            for (int i = 0; i < Connections.Count; i++) {
                if (!Connections[i].Connected) {
                    connected = false;
                    break;
                }
            }
            return connected;
        }

        /// <summary>
        /// Same test as desiredOnline(): true only if no registered connection's flag is false.
        /// </summary>
        public bool ConnectionsDesiredOnline()
        {
            bool connected = true;
            for (int i = 0; i < Connections.Count; i++) {
                if (!connectionsDesiredOnline[i]) {
                    connected = false;
                    break;
                }
            }
            return connected;
        }

        /// <summary>
        /// Unlike DisconnectAll, this leaves the desired flags unchanged, so these connections
        /// remain candidates for reconnecting.
        /// </summary>
        private void SetDisconnectAll() {
            foreach (IConnection connection in connections) {
                connection.Disconnect();
            }
            Log.LogOkTopLevel(logId, "All connections disconnected");
        }

        /// <summary>
        /// Sets the text used as the tooltip when everything is connected, then localizes the
        /// connection window.
        /// </summary>
        public void Localize(LanguageConfig langconf)
        {
            connectedString = langconf.EntryString(LanguageIdentifiers.connectionstatus_connected);
            connectionWindow.Localize(langconf);
        }

        void ConnectionStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowStatusWindow();    
        }

        /// <summary>
        /// The window is centered on the main form only when that form is a ZydeskForm, is visible
        /// and is not minimized; otherwise it is centered on the screen. If the window is already
        /// open, it is only brought to the front.
        /// </summary>
        public void ShowStatusWindow() {
            if (!connectionWindow.Visible) {
                ZydeskForm zydeskForm = mainform as ZydeskForm;
                if (zydeskForm != null && zydeskForm.Visible && zydeskForm.WindowState != FormWindowState.Minimized) {
                    connectionWindow.InvokeCenterToParent();
                }
                else {
                    connectionWindow.InvokeCenterToScreen();
                }
                connectionWindow.Show(mainform as ZydeskForm);
            }
            else {
                connectionWindow.BringToFront();
            }
        }

        /// <summary>
        /// A connection that is already registered is ignored. A new one starts as desired online.
        /// If it is not connected, the following UpdateStatus can queue the reconnect loop.
        /// </summary>
        public void RegisterConnection(IConnection connection)
        {
            Log.LogOkLowLevel(logId, "RegisterConnection. " + connection.ConnectionDescription);
            if (!connections.Contains(connection)) {
                connections.Add(connection);
                connectionsDesiredOnline.Add(true);
                connection.stateChanged += new EventHandler(connection_stateChanged);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Removes the connection and its flag at the same index, keeping the lists parallel.
        /// Disconnect runs after removal, so the state change it causes no longer sees this
        /// connection.
        /// </summary>
        public void DeregisterConnection(IConnection connection)
        {
            int ix = connections.IndexOf(connection);
            if (ix >= 0) {
                connections.RemoveAt(ix);
                connectionsDesiredOnline.RemoveAt(ix);
                connection.Disconnect();
            }
        }

        /// <summary>
        /// Duplicates are not checked. Monitored connections only affect the icon and tooltip and
        /// get CheckConnection calls from the reconnect loop. They are never connected here.
        /// </summary>
        public void RegisterMonitoredConnection(IConnection connection)
        {
            monitoredConnections.Add(connection);
            connection.stateChanged += new EventHandler(connection_stateChanged);
            UpdateStatus();
        }

        /// <summary>
        /// A new delegate for the same instance method compares equal to the one added earlier, so
        /// this removes that handler.
        /// </summary>
        public void DeregisterMonitoredConnection(IConnection connection)
        {
            monitoredConnections.Remove(connection);
            connection.stateChanged -= new EventHandler(connection_stateChanged);
            UpdateStatus();
        }

        delegate void updateDelegate();

        /// <summary>
        /// May be raised on any thread; UpdateStatus marshals its own work onto the UI thread.
        /// </summary>
        void connection_stateChanged(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, "connection_stateChanged");
            UpdateStatus();
            if (connectionWindow.Visible) {
                connectionWindow.UpdateList();
            }
        }

        /// <summary>
        /// Re-entrant through BeginInvoke. The first call, from a background thread, queues a
        /// second call on the UI thread and returns without waiting.
        /// </summary>
        public void UpdateStatus() {
            if (isclosed) {
                return;
            }
            if (!formloaded) {
                return;
            }
            if (InvokeRequired) {
                BeginInvoke(new updateDelegate(UpdateStatus));
            }
            else {
                try {
                    if (isTunnelActive)
                        Log.LogOkLowLevel(logId, string.Format("UpdateStatus, enter. isOnline = {0}, isTunnelOnline = {1}", isOnline, isTunnelOnline));
                    else
                        Log.LogOkLowLevel(logId, string.Format("UpdateStatus, enter. isOnline = {0}", isOnline));

                    bool c = false;

                    // Registered connections are inspected only while both the network and the
                    // tunnel are up. Otherwise they are all disconnected, desired flags are kept,
                    // and the icon is red.
                    if (isOnline && isTunnelOnline) {
                        c = true;
                        errors = "";

                        for (int i = 0; i < connections.Count; i++) {
                            IConnection connection = connections[i];
                            if (!connection.Connected) {

                                c = false;
                                string errstr = connection.ConnectionDescription + ": " + connection.ConnectionStatus + "(index = " + i.ToString() + ")";
                                // A down connection queues the reconnect loop only if it is
                                // wanted, offline mode is off and no loop is already pending. One
                                // loop handles every connection.
                                if (connectionsDesiredOnline[i] && !offlineMode) {
                                    if (!reconnectionThreadRunning) {// only one thread per time
                                        reconnectionThreadRunning = true;
                                        Log.LogOkLowLevel(logId, string.Format("UpdateStatus: {0}, calling sleepReconnect", errstr));
                                        ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(sleepReconnect));
                                    }
                                }
                                Log.LogOkLowLevel(logId, string.Format("UpdateStatus: {0}, connectionsDesiredOnline: {1}, offlineMode: {2}, reconnectionThreadRunning: {3}", errstr, connectionsDesiredOnline[i], offlineMode, reconnectionThreadRunning));
                                errors += errstr + Environment.NewLine;
                            }
                            else {
                                // A connection that is up but flagged as not wanted becomes wanted
                                // again once no disconnect is in progress. A connection brought up
                                // some other way, such as by ConnectGroup, is then kept up by the
                                // reconnect loop.
                                if (!connectionsDesiredOnline[i] && !disconnecting) {
                                    connectionsDesiredOnline[i] = true;
                                }
                            }
                        }
                    }
                    else {
                        SetDisconnectAll();
                    }

                    // Monitored connections can only make the icon red; they never start a
                    // reconnect.
                    foreach (IConnection connection in monitoredConnections) {
                        if (!connection.Connected) {
                            c = false;
                            errors += connection.ConnectionDescription + ": " + connection.ConnectionStatus + Environment.NewLine;
                        }
                    }

                    connected = c;
                    if (c) {
                        tip.SetToolTip(this, connectedString);
                    }
                    else {
                        // Removes the last newline, for example "A: down" followed by a newline
                        // becomes "A: down". If errors holds no more than a newline, the tooltip
                        // keeps its previous text.
                        if (errors.Length > Environment.NewLine.Length) {
                            errors = errors.Substring(0, errors.Length - Environment.NewLine.Length);
                            tip.SetToolTip(this, errors.TrimEnd(null));
                        }
                    }

                    // Triggers OnPaint with the new connected value.
                    Invalidate();
                }
                catch (Exception e) {
                    Log.LogExceptionLowLevel(logId, "", e);
                }

            }
        }
     
        /// <summary>
        /// Runs on a thread pool thread. Each round waits, queues a doConnect for each wanted
        /// connection that AutoReconnect accepts and that is down, and checks the ones that are up.
        /// The loop ends when the network goes away, offline mode is set, the control closes, or a
        /// round queues no attempt.
        /// </summary>
        protected void sleepReconnect(object whatever)
        {
           if(isclosed)
           {
               Log.LogOkTopLevel(logId, "SleepReconnect, return (isclosed = true)");
               return;
           }
            int timeout = MIN_TIMEOUT;
            bool bReconnectSuccess = false;

            Log.LogOkTopLevel(logId, string.Format("sleepReconnect, ENTER (isOnline = {0}, offlineMode = {1})", isOnline, offlineMode));
            Console.WriteLine("sleepReconnect, ENTER");

            try {
                while (isOnline && !offlineMode)
                {
                    Console.WriteLine("sleepReconnect WAITING {0}", timeout);
    
                    // 5% random to avoid both applications are trying to connect at the same time
                    int tmptime = timeout;
                    // Random.Next excludes the upper bound, so the factor is 95 to 104 percent.
                    // For example, 10000 becomes a value from 9500 to 10400 ms.
                    tmptime = tmptime * rand.Next(95, 105) / 100;
                    
                    Log.LogOkTopLevel(logId, string.Format("sleepReconnect, wait: {0} ms", tmptime));
                    // Sleeps in one second steps so that Close is noticed within about a second.
                    // The wait is effectively rounded up to whole seconds: 9500 ms gives 10
                    // sleeps.
                    while (tmptime > 0)
                    {
                        Thread.Sleep(1000);
                        tmptime -= 1000;
                        if(isclosed) {
                            Log.LogOkTopLevel(logId, "sleepReconnect, timeout Reconnect: cancelled; sleep timeout = " + tmptime.ToString());
                            return;
                        }
                    }

                    bReconnectSuccess = false;

                    for (int i = 0; i < connections.Count; i++) {
                        bool connectionPending = false;
                        // AutoReconnect is called only when the desired flag is true. When it
                        // returns false, its pending output decides which log message is written.
                        if (connectionsDesiredOnline[i] && connections[i].AutoReconnect(out connectionPending)) {
                            if (!connections[i].Connected) {
                                Log.LogOkTopLevel(logId, string.Format("sleepReconnect, trying to reconnect: {0}", connections[i].ConnectionDescription));
                                bReconnectSuccess = true;
                                // Each attempt runs on its own thread pool item, so this loop does
                                // not wait for any connection.
                                ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(doConnect, new ConnectState(connections[i], i)));
                            }
                            else {
                                Log.LogOkTopLevel(logId, string.Format("sleepReconnect, check connection for: {0}", connections[i].ConnectionDescription));
                                // ask to connect to free "reconnecting threads"
                                connections[i].CheckConnection();
                            }
                        }
                        else {
                            if (connectionPending) {
                                Log.LogOkTopLevel(logId, string.Format("sleepReconnect, Already connecting to: {0}", connections[i].ConnectionDescription));
                            }
                            else {
                                Log.LogOkTopLevel(logId, string.Format("sleepReconnect, connectionsDesiredOnline = false for: {0}", connections[i].ConnectionDescription));
                            }
                        }
                    }

                    foreach (IConnection connection in monitoredConnections) {
                        if (connection.Connected) {
                            Log.LogOkTopLevel(logId, string.Format("sleepReconnect, check monitoredConnections on: {0}", connection.ConnectionDescription));
                            connection.CheckConnection();
                        }
                    }

                    // bReconnectSuccess is true when at least one attempt was queued this round,
                    // not when a connect succeeded. A round with no attempts ends the loop.
                    if (!bReconnectSuccess) // exit thread only if all connections are now online
                    {
                        return;
                    }
                    // Doubles the next wait, capped at MAX_TIMEOUT.
                    timeout = Math.Min(timeout * 2, MAX_TIMEOUT);
                }
            }finally {
                // Runs on every exit from the try block, so a later UpdateStatus can queue a new
                // loop.
                reconnectionThreadRunning = false;
                Console.WriteLine("sleepReconnect, EXIT (isOnline={0}, offlineMode={1}, wasOffline={2})", isOnline, offlineMode, bReconnectSuccess);
            }
        }
        
        /// <summary>
        /// Runs on a thread pool thread. It calls AutoReconnect again and stores the result as the
        /// desired flag. A false result therefore stops further reconnect attempts for that index
        /// until something sets the flag back to true.
        /// </summary>
        protected void doConnect(object state)
        {
            if (isclosed)
                return;

            ConnectState cs = state as ConnectState;
            IConnection connection = cs.connection;
            int i = cs.index;
            bool bPending = false;

            connectionsDesiredOnline[i] = connection.AutoReconnect(out bPending);

            Log.LogOkLowLevel(logId, string.Format("doConnect done. ConnectionDescription = {0}, ConnectionStatus = {1}, Connected = {2}, connectionsDesiredOnline = {3}", connection.ConnectionDescription, connection.ConnectionStatus, connection.Connected, connectionsDesiredOnline[i]));
        }

        /// <summary>
        /// Disposes the designer container when it exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the initial 18 by 18 size; SetBitmaps later replaces the width with the icon's
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConnectionStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ConnectionStatus";
            this.Size = new System.Drawing.Size(18, 18);
            this.ResumeLayout(false);

        }
    }
}
