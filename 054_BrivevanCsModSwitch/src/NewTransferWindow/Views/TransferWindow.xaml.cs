/*
 * Puts the WPF TransferWindow, whose view model receives the state machine, language, target
 * manager, the view itself and the attention object, inside a Windows Forms MDI child form. The
 * form shows the view through an ElementHost. The host constructor runs designer setup first, then
 * creates the dock strip painter, then attaches the view that was passed in. SetAttention switches
 * the painter's Lookit flag for the tab strip.
 */
using System.Windows.Controls;
using StateMachine.StateMachineHelpers;
using StateMachine;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.NewTransferWindow.ViewModels;
using System.Windows;
using Brivevan.Cs.Mod.Form.DockStripPainters;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch.NewTransferWindow.Views
{
    public partial class TransferWindow : UserControl
    {
        public TransferWindow(StateMachine.StateMachine statemachine, ITransferWindowLanguage language, ChannelTargetManager targetManager, RequiresAttention attention)
        {
            this.InitializeComponent();
            // The view model is built after InitializeComponent, so the XAML elements already
            // exist when it is attached as the data context.
            this.DataContext = new TransferWindowViewModel(statemachine, language, targetManager, this, attention);
        }

    }

    public class TransferWindowHost : MdiChildForm
	{
        private TransferWindow transferWindow;
        private LookitPainter dockStripPainter;

        private System.Windows.Forms.Integration.ElementHost TransferWindowElementHost;

        public override DockStripPainter DockStripPainter => this.dockStripPainter;

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InInitializeComponent is true only while the designer code runs. The ElementHost is
		/// created in InitializeComponent, so SetElementHost must come after it or its field would
		/// still be null.
		/// </summary>
		public TransferWindowHost(TransferWindow transferWindow) : base("TransferWindowHost")
        {
			this.InInitializeComponent = true;
			this.InitializeComponent();
			this.InInitializeComponent = false;

            this.dockStripPainter = new LookitPainter();

            this.transferWindow = transferWindow;
            this.SetElementHost();
		}

        /// <summary>
        /// Sets Lookit on the painter that the DockStripPainter override returns, which is the one
        /// created in the constructor.
        /// </summary>
        public void SetAttention(bool attention)
        {
            dockStripPainter.Lookit = attention;
        }

        /// <summary>
        /// Replaces the designer's fixed 300 by 300 size and null child: the host fills the panel
        /// and shows the view.
        /// </summary>
        public void SetElementHost()
        {
            this.TransferWindowElementHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TransferWindowElementHost.BackColorTransparent = false;
			this.TransferWindowElementHost.Child = transferWindow;
            this.TransferWindowElementHost.AutoSize = true;
        }

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.TransferWindowElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.TransferWindowElementHost);
            this.panel1.Size = new System.Drawing.Size(398, 380);
            // 
            // TransferWindowElementHost
            // 
            this.TransferWindowElementHost.BackColor = System.Drawing.Color.White;
            this.TransferWindowElementHost.Location = new System.Drawing.Point(0, 0);
            this.TransferWindowElementHost.Name = "TransferWindowlementHost";
            this.TransferWindowElementHost.Size = new System.Drawing.Size(300, 300);
            this.TransferWindowElementHost.TabIndex = 0;
            this.TransferWindowElementHost.Child = null;
            // 
            // TransferWindowHost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.DesignablesSizes = new int[0];
            this.Name = "TransferWindowHost";
            this.Text = "TransferWindowHost";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
