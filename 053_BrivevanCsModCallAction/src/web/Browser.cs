/*
 * Shows the web pages of call actions in Windows Forms windows, each on its own STA thread with
 * its own message loop. BrowserManager runs a consumer thread that takes BrowserRequestMessage
 * items from a BlockingQueue and starts a new thread per request to create a Browser. Without
 * reuse, that thread opens and navigates its own browser. With reuse, one Browser per CallID is
 * kept in a locked dictionary, and the consumer waits until it has a handle and then navigates it
 * through UpdateBrowser, which OnUpdate moves onto the browser's own thread. Closing a Browser
 * disposes its WebBrowser and ends that thread's message loop.
 */
namespace Brivevan.Cs.Mod.CallAction.web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Brivevan.Cs.Mod.CallAction;
    using Brivevan.Cs.Mod.CallAction.configuration;
    using Brivevan.Cs.Mod.CallAction.Queue;

    /// <summary>
    /// A form whose client area is filled by one WebBrowser. Start runs a message loop on the
    /// calling thread, so that thread owns the form, and calls from other threads are passed to it
    /// with Invoke.
    /// </summary>
    public class Browser : Form
    {
        /// <summary>
        /// These delegates let Invoke rerun the matching method on the form's thread.
        /// </summary>
        private delegate void OnFormClosingDelegate(FormClosingEventArgs e);

        private delegate void OnUpdateDelegate(BrowserEventArgs e);

        private delegate void StartDelegate(bool boolean);

        // Events
        public event BrowserEventHandler browserUpdateEvent;

        /// <summary>
        /// The requested hidden state. OnLoad, OnShown and OnVisibleChanged force Visible back to
        /// its opposite.
        /// </summary>
        private bool hideBrowser;
        private IContainer components;
        private WebBrowser localBrowser;

        public Browser()
        {
            this.InitializeComponent();
            // OnUpdate is wired here, so browserUpdateEvent always has a handler when
            // UpdateBrowser raises it.
            this.browserUpdateEvent += new BrowserEventHandler(this.OnUpdate);
        }

        public void Start(bool hideBrowser)
        {
            // When called off the thread that owns the handle, the call is rerun on that thread
            // through Invoke.
            if (this.InvokeRequired)
            {
                base.Invoke(new StartDelegate(this.Start), hideBrowser);
                return;
            }

            this.hideBrowser = hideBrowser;

            // A hidden browser is also kept out of the taskbar.
            this.Visible = !hideBrowser;
            this.ShowInTaskbar = !hideBrowser;

            // A hidden form gets no handle from being shown, so create it here on this thread.
            IntPtr handle = this.Handle;

            // Blocks here, pumping messages, until Application.ExitThread in OnFormClosing ends
            // the loop.
            Application.Run();
        }

        public void Start(Uri url, bool hideBrowser, bool closeWhenDone)
        {
            this.Text = url.ToString();
            this.localBrowser.Navigate(url);

            // Auto-close is set up only for a hidden browser asked to close when done, and
            // CloseBrowser would ignore a visible one anyway.
            if (hideBrowser && closeWhenDone)
            {
                this.localBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.localBrowser_DocumentCompleted);
            }
            this.Start(hideBrowser);
        }

        public void UpdateBrowser(Uri url, bool hideBrowser, bool closeWhenDone)
        {
            // Raised on the caller's thread; OnUpdate then moves the work to the form's thread.
            this.browserUpdateEvent(new BrowserEventArgs(url, hideBrowser, closeWhenDone));
        }

        private void OnUpdate(BrowserEventArgs e)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new OnUpdateDelegate(this.OnUpdate), e);
                return;
            }

            try
            {
                this.Text = e.Url.ToString();
                this.hideBrowser = e.HideBrowser;

                // Visible equal to HideBrowser means the window disagrees with the request:
                // Visible true with HideBrowser true hides it, and both false shows it.
                if (this.Visible.Equals(e.HideBrowser))
                {
                    this.Visible = !e.HideBrowser;
                    this.ShowInTaskbar = !e.HideBrowser;
                }

                // Shares this lock with the dispose in OnFormClosing.
                lock (this.localBrowser)
                {
                    this.localBrowser.Navigate(e.Url);
                }

                if (e.HideBrowser && e.CloseWhenDone)
                {
                    this.localBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.localBrowser_DocumentCompleted);
                }
            }
            catch (Exception error)
            {
                // Navigation errors are shown to the user instead of being rethrown to the sender.
                MessageBox.Show(this,
                    CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_url_navigate_error) + error.Message,
                    CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.callaction_runtime_error),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
        }

        private void localBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.CloseBrowser();
        }

        public void CloseBrowser()
        {
            // Only a hidden browser is closed this way; a visible one stays open.
            if (!this.Visible)
            {
                // Calls the override directly, which disposes the WebBrowser and ends the message
                // loop of this form's thread.
                this.OnFormClosing(new FormClosingEventArgs(CloseReason.FormOwnerClosing, false));
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new OnFormClosingDelegate(this.OnFormClosing), e);
                return;
            }

            lock (this.localBrowser)
            {
                this.localBrowser.Dispose();
            }
            // Ending the loop lets Start return, so ProcessLocalBrowserAction can remove the
            // call's map entry.
            Application.ExitThread();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            Console.WriteLine("Entering OnVisibleChanged - hideBrowser=" + this.hideBrowser + ", Visible="+Visible);

            // hideBrowser equals !Visible when the two agree. Otherwise Visible is forced:
            // hideBrowser true with Visible true sets it false. That set raises this handler
            // again, which then finds agreement and stops.
            if (!this.hideBrowser.Equals(!this.Visible))
            {
                StackTrace currentStack = new StackTrace();
                Console.WriteLine("OnVisibleChanged: Changing Visible to " + (!this.hideBrowser) + "\n" + currentStack.ToString());

                this.Visible = !this.hideBrowser;
            }
        }

        /// <summary>
        /// Applies the same rule when the form is first shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            Console.WriteLine("Entering OnShown - hideBrowser=" + this.hideBrowser + ", Visible=" + Visible);

            if (!this.hideBrowser.Equals(!this.Visible))
            {
                Console.WriteLine("OnShown: Changing Visible to " + (!this.hideBrowser));
                this.Visible = !this.hideBrowser;
            }
        }

        /// <summary>
        /// Applies the same rule when the form loads, before it first appears.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Console.WriteLine("Entering OnLoad - hideBrowser=" + this.hideBrowser + ", Visible=" + Visible);

            if (!this.hideBrowser.Equals(!this.Visible))
            {
                Console.WriteLine("OnLoad: Changing Visible to " + (!hideBrowser));
                this.Visible = !this.hideBrowser;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the docked WebBrowser and loads the form icon from resources. It runs in the
        /// constructor, before any member touches localBrowser.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Browser));
            this.localBrowser = new WebBrowser();
            base.SuspendLayout();
            this.localBrowser.Dock = DockStyle.Fill;
            this.localBrowser.Location = new Point(0, 0);
            this.localBrowser.MinimumSize = new Size(800, 600);
            this.localBrowser.Name = "localBrowser";
            this.localBrowser.Size = new Size(807, 600);
            this.localBrowser.TabIndex = 0;
            base.ClientSize = new Size(807, 566);
            base.Controls.Add(this.localBrowser);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new Size(815, 600);
            base.Name = "Browser";
            base.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries a URL and its flags from UpdateBrowser to OnUpdate.
    /// </summary>
    public class BrowserEventArgs : EventArgs
    {
        // Fields
        private Uri url;
        private bool hideBrowser;
        private bool closeWhenDone;

        // Properties
        public bool CloseWhenDone
        {
            get
            {
                return this.closeWhenDone;
            }
            set
            {
                this.closeWhenDone = value;
            }
        }

        public bool HideBrowser
        {
            get
            {
                return this.hideBrowser;
            }
            set
            {
                this.hideBrowser = value;
            }
        }

        public Uri Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        // Constructors
        public BrowserEventArgs(Uri url, bool hideBrowser, bool closeWhenDone)
        {
            this.url = url;
            this.hideBrowser = hideBrowser;
            this.closeWhenDone = closeWhenDone;
        }
    }

    /// <summary>
    /// One queued request. EncodedUrl is passed to new Uri, so a string that does not parse as an
    /// absolute URI makes that call throw, and the exception is logged where it is caught.
    /// </summary>
    public class BrowserRequestMessage
    {
        // Fields
        private string encodedUrl;
        private bool reuseBrowserPerCallID;
        private bool hideBrowser;
        /// <summary>
        /// Key of the browser reused for every request of the same call.
        /// </summary>
        private string callID;

        public BrowserRequestMessage()
        {
        }

        public BrowserRequestMessage(string encodedUrl, string callID, bool reuseBrowserPerCallID, bool hideBrowser)
        {
            this.encodedUrl = encodedUrl;
            this.callID = callID;
            this.reuseBrowserPerCallID = reuseBrowserPerCallID;
            this.hideBrowser = hideBrowser;
        }

        // Properties
        public string EncodedUrl
        {
            get
            {
                return this.encodedUrl;
            }
            set
            {
                this.encodedUrl = value;
            }
        }

        public bool ReuseBrowserPerCallID
        {
            get
            {
                return this.reuseBrowserPerCallID;
            }
            set
            {
                this.reuseBrowserPerCallID = value;
            }
        }

        public bool HideBrowser
        {
            get
            {
                return this.hideBrowser;
            }
            set
            {
                this.hideBrowser = value;
            }
        }

        public string CallID
        {
            get
            {
                return this.callID;
            }
            set
            {
                this.callID = value;
            }
        }
    }

    public class BrowserManager
    {
        /// <summary>
        /// Shared by the consumer thread and every browser thread, so each access locks the
        /// dictionary itself.
        /// </summary>
        private Dictionary<string, Browser> ccmCallIDToBrowserMap;
        private BlockingQueue<BrowserRequestMessage> browserRequestQueue;
        private Thread browserManagerThread;
        /// <summary>
        /// Set by Exit and read by the consumer loop.
        /// </summary>
        private bool exit;

        public BrowserManager(BlockingQueue<BrowserRequestMessage> browserRequestQueue)
        {
            this.browserRequestQueue = browserRequestQueue;
            ccmCallIDToBrowserMap = new Dictionary<string, Browser>();

            // Gives isRunning and Stop a thread to inspect before Start. Start replaces it because
            // it is still Unstarted.
            browserManagerThread = new Thread(new ThreadStart(StartConsuming));
            browserManagerThread.SetApartmentState(ApartmentState.STA);
            browserManagerThread.Name = "BrowserManager";
        }

        public void Start()
        {
            exit = false;
            // A thread cannot be started twice, so each start from Unstarted or Stopped builds a
            // new one, and a running consumer is left alone.
            if ((browserManagerThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) != 0)
            {
                browserManagerThread = new Thread(new ThreadStart(StartConsuming));
                browserManagerThread.SetApartmentState(ApartmentState.STA);
                browserManagerThread.Start();
                browserManagerThread.Name = "BrowserManagerStart";
            }
        }

        public bool isRunning()
        {
            if ((browserManagerThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) != 0)
            {
                return false;
            }
            return true;
        }

        public void Stop()
        {
            try
            {
                // There is nothing to stop when the consumer never started or has already ended.
                if ((browserManagerThread.ThreadState & (System.Threading.ThreadState.Unstarted | System.Threading.ThreadState.Stopped)) != 0)
                {
                    return;
                }
                Exit();
                // Waits at most two seconds and carries on whether or not the thread has ended.
                browserManagerThread.Join(2000);
            }
            catch (Exception error)
            {
                Logger.WriteToLog("Error stopping Browser Manager. Error: " + error.Message, Logger.LogLevel.Severe);
            }
        }

        public void Exit()
        {
            // A second Exit does nothing, so only one null is queued.
            if (this.exit)
            {
                return;
            }

            this.exit = true;
            // The null item wakes a consumer blocked in Dequeue so that it can see exit.
            this.browserRequestQueue.Enqueue(null);
        }

        private void StartConsuming()
        {
            Logger.WriteToLog("Browser Manager started", Logger.LogLevel.Info);
            while (!exit)
            {
                try
                {
                    BrowserRequestMessage browserReq = browserRequestQueue.Dequeue();
                    // Checked after waking, so an item taken while stopping is dropped.
                    if (exit)
                    {
                        break;
                    }
                    if (browserReq == null)
                    {
                        continue;
                    }
                    test(browserReq);
                } 
                catch (Exception error)
                {
                    // A failing request is logged, and the loop goes on to the next one.
                    Logger.WriteToLog("Error processing browser request. Error: " + error.Message, Logger.LogLevel.Warning);       
                }
            }
            Logger.WriteToLog("Browser Manager stopped", Logger.LogLevel.Info);
        }

        /// <summary>
        /// The wait gives the new thread time to register its browser under CallID and create its
        /// handle. If the thread ends without one, the request is logged and dropped. Navigation
        /// from here never auto-closes, because closeWhenDone is false.
        /// </summary>
        private void test(BrowserRequestMessage browserReq)
        {
            // WebBrowser is an ActiveX control and needs an STA thread, and each request gets its
            // own thread.
            Thread browserCreateThread = new Thread(new ParameterizedThreadStart(ProcessLocalBrowserAction));
            browserCreateThread.Name = "ProcessLocalBrowserAction";
            browserCreateThread.SetApartmentState(ApartmentState.STA);
            browserCreateThread.Start(browserReq);
            // Without reuse the new thread navigates its own browser.
            if (!browserReq.ReuseBrowserPerCallID)
            {
                return;
            }

            Browser currentBrowser = null;
            bool creatorAlive = true;
            // Polls every 100 ms. creatorAlive is read before the sleep, so one more map lookup
            // happens after the creating thread ends.
            while (creatorAlive && (currentBrowser == null || !currentBrowser.IsHandleCreated))
            {
                creatorAlive = browserCreateThread.IsAlive;
                Thread.Sleep(100);
                lock (ccmCallIDToBrowserMap)
                {
                    ccmCallIDToBrowserMap.TryGetValue(browserReq.CallID, out currentBrowser);
                }
            }

            if (currentBrowser != null && currentBrowser.IsHandleCreated)
            {
                currentBrowser.UpdateBrowser(new Uri(browserReq.EncodedUrl), browserReq.HideBrowser, false);
            }
            else
            {
                Logger.WriteToLog("No browser available for call " + browserReq.CallID, Logger.LogLevel.Warning);
            }
        }

        public void ProcessLocalBrowserAction(Object browserReq)
        {
            // Only an exact BrowserRequestMessage is handled; other objects are ignored.
            if (browserReq.GetType().Equals(typeof(BrowserRequestMessage)))
            {
                ProcessLocalBrowserAction((BrowserRequestMessage)browserReq);
            }
        }

        private void ProcessLocalBrowserAction(BrowserRequestMessage browserReq)
        {
            try
            {
                Browser browser = null;
                if (browserReq.ReuseBrowserPerCallID)
                {
                    try
                    {
                        // If the call already has a browser, this thread ends here. That browser's
                        // own thread keeps running, and test navigates it.
                        lock (ccmCallIDToBrowserMap)
                        {
                            browser = ccmCallIDToBrowserMap[browserReq.CallID];
                            return;
                        }
                    }
                    catch (Exception) { } // No browser exists for this call yet; one is created below.
                    finally
                    {
                        // Runs after both paths, and creates a browser only when the lookup above
                        // threw because the key was missing.
                        if (browser == null)
                        {
                            lock (ccmCallIDToBrowserMap)
                            {
                                // Creating the form on this thread makes this the thread that owns
                                // it and later runs its message loop.
                                ccmCallIDToBrowserMap[browserReq.CallID] = new Browser();
                                browser = ccmCallIDToBrowserMap[browserReq.CallID];
                            }
                        }
                    }
                }
                else 
                {
                    // Browsers created without reuse are never stored in the map, so this thread
                    // navigates its own browser. A hidden one closes once its page has loaded.
                    browser = new Browser();
                    browser.Start(new Uri(browserReq.EncodedUrl), browserReq.HideBrowser, true);
                    return;
                }
                // Blocks this thread in the browser's message loop until the browser closes. A closed
                // browser leaves the map, so the call's next request opens a new one.
                browser.Start(browserReq.HideBrowser);
                lock (ccmCallIDToBrowserMap)
                {
                    ccmCallIDToBrowserMap.Remove(browserReq.CallID);
                }
            }
            catch (Exception error)
            {
                // Any failure on this thread is logged, so it never escapes the thread.
                Logger.WriteToLog("Error occured while processing local browser action. Error: " + error.Message, Logger.LogLevel.Warning);
            }
        }
    }
}
