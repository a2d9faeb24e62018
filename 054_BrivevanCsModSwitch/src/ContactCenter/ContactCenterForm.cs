/*
 * Hosts the contact center control in a fixed-width MDI form, with a news ticker panel along the
 * bottom. After the designer builds the controls, the constructor records the designed width and
 * wires four things: the close header button, a width lock, and the ticker's expand and collapse
 * events. Expanding or collapsing the ticker resizes its panel, and the contact center takes the
 * space that is freed. Activation changes recolor the header and switch a global mouse-down
 * listener on or off, so a click inside the inactive form can activate it.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper;
using System.Drawing;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;
using Brivevan.Cs.Mod.Switch.Properties;
using Brivevan.Cs.Mod.Form.Properties;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{

    /// <summary>
    /// The main form of the contact center.
    /// </summary>
    public class ContactCenterForm:MdiForm
    {
        #region VARIABLES
        //members
        private MdiFormHeaderButton close;
        /// <summary>
        /// Width the form is held to; the constructor replaces the initial 100 with the designed
        /// width before SizeChanged is hooked.
        /// </summary>
        private int staticwidth = 100;
        
        //animation variables
        private int bottomPanelExpandedHeight;


        //controls
        private ContactCenter contactCenter;
        private Panel bottompanel;
        private NewsTicker newsTicker;

        public ContactCenter ContactCenter { get { return contactCenter; } }
        public NewsTicker NewsTicker { get { return newsTicker; } }

        //designer
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region INIT

        public ContactCenterForm()
            :base()
        {
            InInitializeComponent = true;
            
            //init components
            InitializeComponent();

            InInitializeComponent = false;
            AggressiveOnActivated = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            //bottompanel animations
            bottomPanelExpandedHeight = bottompanel.Height;

            //width lock
            staticwidth = Width;

            Padding = new System.Windows.Forms.Padding(0);

            AllowKeyboardRedirect = false;

            close = new MdiFormHeaderButton( Form.Properties.Resources.close );
            close.Click += new System.EventHandler( close_Click );
            RegisterHeaderButton( close );

            // Hooked only after staticwidth is captured, so the lock never pins the form to the
            // placeholder width.
            SizeChanged += new System.EventHandler( ContactCenterForm_SizeChanged );
            BottomBorderFixPoint.Enabled = true;
            TopBorderFixPoint.Enabled = true;

            newsTicker.Expand += new System.EventHandler( newsTicker_Expand );
            newsTicker.Collapse += new System.EventHandler( newsTicker_Collapse );


            Activated += new System.EventHandler( ContactCenterForm_Activated );
            Deactivate += new System.EventHandler( ContactCenterForm_Deactivate );

            // Makes the contact center's history form an owned window of this form; contactCenter
            // exists only once InitializeComponent has run.
            ContactCenter.HistoryForm.Owner = this;
        }

        #endregion

        #region EVENT HANDLERS
        /// <summary>
        /// Active look: darker header, and the global mouse-down listener is removed. A new
        /// delegate instance still unsubscribes the handler because delegates compare by target and
        /// method.
        /// </summary>
        void ContactCenterForm_Activated( object sender, System.EventArgs e )
        {
            HeaderForeColor = System.Drawing.Color.FromArgb( 255, 255, 255 );
            HeaderBackDarkColor = System.Drawing.Color.FromArgb( 70, 70, 75 );
            HeaderBackLightColor = System.Drawing.Color.FromArgb( 70, 70, 75 );
            Mouse.MouseDown -= new System.EventHandler( Mouse_MouseDown );
        }

        /// <summary>
        /// Inactive look: lighter header, and the form listens for mouse-down events through the
        /// Windows hook so it can react to clicks on itself.
        /// </summary>
        void ContactCenterForm_Deactivate( object sender, System.EventArgs e )
        {
            HeaderForeColor = System.Drawing.Color.FromArgb( 255, 255, 255 );
            HeaderBackDarkColor = System.Drawing.Color.FromArgb( 110, 110, 115 );
            HeaderBackLightColor = System.Drawing.Color.FromArgb( 110, 110, 115 );
            Mouse.MouseDown += new System.EventHandler( Mouse_MouseDown );
        }

        void Mouse_MouseDown( object sender, System.EventArgs e )
        {
            // Only a press whose screen position falls within the form leads to activation.
            if(Spans(Control.MousePosition))
                PerformActivationOnGlobalMouseActivity( new MouseActivityEventArgs( MouseActivity.MouseLeftButtonDown, Control.MousePosition.X, Control.MousePosition.Y, 0 ) );

        }
        /// <summary>
        /// Shrinks the ticker panel to 20 pixels, keeps it 2 pixels above the form's bottom edge
        /// and stretches the contact center down to it. For example, with Height 540 the panel top
        /// is 540 - 20 - 2 = 518, and the contact center, whose top is 23, gets 495.
        /// </summary>
        private void newsTicker_Collapse( object sender, System.EventArgs e )
        {
            bottompanel.Height = 20;    
            bottompanel.Location = new System.Drawing.Point( bottompanel.Left, Height - bottompanel.Height - 2 );
            contactCenter.Height = bottompanel.Top - contactCenter.Top;
        }

        /// <summary>
        /// Restores the designed panel height with the same placement rule, so the contact center
        /// shrinks by the difference.
        /// </summary>
        void newsTicker_Expand( object sender, System.EventArgs e )
        {
            bottompanel.Height = bottomPanelExpandedHeight;
            bottompanel.Location = new System.Drawing.Point( bottompanel.Left, Height - bottompanel.Height - 2 );
            contactCenter.Height = bottompanel.Top - contactCenter.Top;
        }

        /// <summary>
        /// Setting Width raises SizeChanged again, but the widths then match and the handler does
        /// nothing.
        /// </summary>
        void ContactCenterForm_SizeChanged( object sender, System.EventArgs e )
        {
            //Width_Locking
            if( Width != staticwidth )
                Width = staticwidth;
        }

        void close_Click( object sender, System.EventArgs e )
        {
            OnClose();
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Showing removes any existing registration before adding the button again; hiding only
        /// removes it.
        /// </summary>
        public void ShowClose( bool value )
        {
            if (value) {
                this.UnregisterHeaderButton(this.close);
                this.RegisterHeaderButton(this.close); 
            } else {
                this.UnregisterHeaderButton(this.close);
            }
        }
        #endregion

        #region DESIGNER
        public override bool Equals( object obj )
        {
            return obj.GetHashCode() == GetHashCode();
        }

        public override string ToString()
        {
            return "Contact Center Form";
        }

        public override int GetHashCode()
        {
            return "ConctactCenterForm".GetHashCode();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brivevan.Cs.Mod.Switch.ContactCenter.ContactCenterForm));
            this.contactCenter = new Brivevan.Cs.Mod.Switch.ContactCenter.ContactCenter();
            this.bottompanel = new System.Windows.Forms.Panel();
            this.newsTicker = new Brivevan.Cs.Lib.Windows.Forms.NewsTicker();
            this.bottompanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contactCenter
            // 
            this.contactCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.contactCenter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.contactCenter.Location = new System.Drawing.Point(1, 23);
            this.contactCenter.Name = "contactCenter";
            this.contactCenter.Size = new System.Drawing.Size(300, 481);
            this.contactCenter.TabIndex = 13;
            // 
            // bottompanel
            // 
            this.bottompanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bottompanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bottompanel.Controls.Add(this.newsTicker);
            this.bottompanel.Location = new System.Drawing.Point(1, 506);
            this.bottompanel.Name = "bottompanel";
            this.bottompanel.Size = new System.Drawing.Size(300, 28);
            this.bottompanel.TabIndex = 14;
            // 
            // newsTicker
            // 
            this.newsTicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.newsTicker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.newsTicker.CollapseImage = ((System.Drawing.Image)(global::Brivevan.Cs.Mod.Switch.Properties.Resources.NewsTickerCollapse));
            this.newsTicker.ExpandImage = ((System.Drawing.Image)(global::Brivevan.Cs.Mod.Switch.Properties.Resources.NewsTickerExpand));
            this.newsTicker.ForeColor = System.Drawing.Color.White;
            this.newsTicker.Interval = ((long)(8000));
            this.newsTicker.Location = new System.Drawing.Point(0, 0);
            this.newsTicker.Name = "newsTicker";
            this.newsTicker.NewsText = new string[0];
            this.newsTicker.Size = new System.Drawing.Size(300, 27);
            this.newsTicker.TabIndex = 15;
            this.newsTicker.TickerType = Brivevan.Cs.Lib.Windows.Forms.NewsTicker.Type.Expand;
            // 
            // ContactCenterForm
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(302, 535);
            this.Controls.Add(this.contactCenter);
            this.Controls.Add(this.bottompanel);
            this.DesignablesSizes = new int[0];
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(271, 530);
            this.Name = "ContactCenterForm";
            this.Resizeable = false;
            this.Text = "ZyCall Contact Center";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.Controls.SetChildIndex(this.bottompanel, 0);
            this.Controls.SetChildIndex(this.contactCenter, 0);
            this.bottompanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
