/*
 * Shows a form that loads a controller's components one at a time and reports progress. Once the
 * window handle exists, a background worker waits one second and then walks the controller's init
 * sequence. For each component it hands out, the worker marshals TryInit onto the UI thread and
 * blocks until that call returns. If CreateSleeper has been called by then, the worker also waits
 * for that semaphore before moving on. When the sequence ends, the form is closed on the UI
 * thread, and each component the controller reports as loaded raises ProgressChanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// A progressive loader.
    /// </summary>
    public partial class Loader : Form
    {
        static string logId = "Loader";

        #region fields
        /// <summary>The controller whose components are loaded.</summary>
        protected Controller controller;
        /// <summary>
        /// Used with BeginInvoke so that TryInit runs on the form's UI thread rather than on the
        /// worker.
        /// </summary>
        TryInitDelegate tryinithandler;
        CloseDelegate closehandler;
        /// <summary>
        /// Null unless CreateSleeper has been called; Start waits on it once and then clears it.
        /// </summary>
        Semaphore sleeper;
        /// <summary>
        /// Number of components the controller held at construction; this is the denominator of
        /// Progress.
        /// </summary>
        int initialcount;
        #endregion

        #region delegates
        private delegate void TryInitDelegate(RootComponent component);
        private delegate void CloseDelegate();
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance with no controller.
        /// </summary>
        public Loader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes with the controller.
        /// </summary>
        public Loader(Controller controller)
            : this()
        {
            tryinithandler = new TryInitDelegate(TryInit);
            closehandler = new CloseDelegate(Close);

            this.controller = controller;
            this.controller.ComponentLoaded += new ComponentEventHandler(controller_ComponentLoaded);
            initialcount = controller.ComponentsCount;

            // The worker is started only after the handle exists, because BeginInvoke needs a
            // window handle to post to.
            this.HandleCreated += new EventHandler(Loader_HandleCreated);

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region event handlers
        void Loader_HandleCreated(object sender, EventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync();
        }

        void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Thread.Sleep(1000);
            Start();
        }
        #endregion

        #region methods
        void Start()
        {
            // Runs on the background worker. The controller's enumerator resumes only when the
            // next item is requested, so its Initialized or InitAborted check sees what TryInit
            // just did.
            foreach (RootComponent component in controller.TryInitComponents())
            {
                string name = component.ToString().Substring(component.ToString().LastIndexOf(".") + 1);
                Log.LogOkLowLevel(logId, string.Format("Start loading component: {0}", name));
                IAsyncResult test = this.BeginInvoke(tryinithandler, new object[] { component });
                // Blocks the worker until TryInit has finished on the UI thread.
                test.AsyncWaitHandle.WaitOne();

                // Set only if CreateSleeper was called before this point, such as during TryInit;
                // otherwise the loop continues at once.
                if (sleeper != null)
                {
                    try
                    {
                        sleeper.WaitOne();
                        sleeper = null;
                        Thread.Sleep(100);
                    }
                    catch(Exception ex)
                    {
                        Log.LogExceptionLowLevel(logId,"Start error: ",ex);
                    }
                }
            }
            // Also reached after the controller stops its sequence on abort, so the form closes in
            // either case.
            this.BeginInvoke(closehandler);
        }

        /// <summary>Creates a semaphore the loader waits on after the current component has been initialized.</summary>
        public Semaphore CreateSleeper()
        {
            // Starts at 0 with a maximum of 1, so Start's WaitOne blocks until one Release.
            sleeper = new Semaphore(0,1);
            return sleeper;
        }

        private void TryInit(RootComponent component)
        {
            try
            {
                Log.LogOkLowLevel("Loader", "Initializing component: " + component.ToString());
                // An empty array means the component could init, whether it initialized or
                // aborted. Otherwise the array lists required types that have not been provided
                // yet.
                Type[] missing = component.TryInit();
                if (missing.Length > 0)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("Could not init " + component.ToString());
                    builder.AppendLine("Missing components: ");
                    foreach (var miss in missing)
                    {
                        if (miss != null)
                            builder.AppendLine(miss.ToString());
                    }
                    Log.LogErrorTopLevel("Loader", builder.ToString());
                }
            }
            catch (Exception ex)
            {
                string name = component.ToString().Substring(component.ToString().LastIndexOf(".") + 1);
                Log.LogExceptionLowLevel("Loader", "TryInit error, " + name, ex);
            }
        }

        void controller_ComponentLoaded(object sender, ComponentEventArgs e)
        {
            // Runs on the worker thread, because ComponentLoaded is raised inside the controller's
            // enumerator; handlers that touch controls must marshal.
            OnProgressChanged(EventArgs.Empty);
        }

        #endregion

        #region properties
        /// <summary>Gets the load progress as a percentage between 0 and 1.</summary>
        public double Progress
        {
            get
            {
                // With 10 components at start and 4 left, this gives (10 - 4) / 10 = 0.6. An
                // initial count of 0 gives 0/0, which is NaN.
                return ((double)initialcount - (double)controller.ComponentsCount) / (double)initialcount;
            }
        }
        #endregion

        #region events
        /// <summary>Occurs when the load progress has changed.</summary>
        public event EventHandler ProgressChanged;
        private void OnProgressChanged(EventArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, e);
            }
        }
        #endregion

    }
}
