/*
 * Hosts a DirectCallView inside an MDI child form and manages an alerting marker on its dock
 * strip. The view is docked into panel1, and its collection changes drive automatic selection of a
 * lone row. Alerting can be raised only while the window is hidden, and becoming visible clears
 * it, so the marker signals grid activity the user has not yet seen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Form.DockStripPainters;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// This window shows the direct call view.
    /// </summary>
    public class DirectCallWindow : MdiChildForm
    {
        #region Variables

        private const string logId = "DirctCallWindow";

        private DirectCallView view;


        private AlertingPainter dockStripPainter;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the view.
        /// </summary>
        public DirectCallView View
        {
            get
            {
                return view;
            }
        }

        #endregion

        #region Constructor

        public DirectCallWindow()
            : base("switch_direct_call_window")
        {
            view = new DirectCallView();
            view.ClearSelectedOnSourceUpdate = false;

            this.view.DockToControl(this.panel1);

            view.CollectionChanged += new EventHandler(view_CollectionChanged);



            dockStripPainter = new AlertingPainter();

            this.VisibleChanged += new EventHandler(DirectCallWindow_VisibleChanged);

            AllowKeyboardRedirect = false;
        }

        #endregion

        /// <summary>
        /// When the grid holds exactly one row, that row is selected; for example, a single call
        /// becomes selected without a click. With zero or several rows, the selection is left
        /// alone. Any exception is logged and swallowed, so it does not propagate out of the event
        /// handler.
        /// </summary>
        void view_CollectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Auto select the only row
                if (view.GridSource.Count == 1)
                {
                    view.SetSelected(new int[] { 0 });
                }
            }
            catch (Exception e2)
            {
                Log.LogExceptionLowLevel(logId, "view_CollectionChanged: Failed", e2);
            }
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DirectCallWindow
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.DesignablesSizes = new int[] { };
            this.Name = "DirectCallWindow";
            this.ResumeLayout(false);

        }

        void DirectCallWindow_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                this.dockStripPainter.Alerting = false;
            }
        }

        public override DockStripPainter DockStripPainter
        {
            get
            {
                return this.dockStripPainter;
            }
        }

        /// <summary>
        /// Ignored while the window is visible, because the user already sees the grid; a flag set
        /// here is cleared by the VisibleChanged handler once the window is shown.
        /// </summary>
        public void SetAlerting(bool alert)
        {
            if (!this.Visible)
            {
                dockStripPainter.Alerting = alert;
            }
        }

        public void ClearGrid()
        {
            this.view.GridSource.Clear();
        }
    }
}
