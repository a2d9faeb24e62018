using System.Drawing;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
  partial class BaseQueueControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelQueueDisplayName = new System.Windows.Forms.Label();
      this.labelAgentsDesc = new System.Windows.Forms.Label();
      this.labelQueueChannelsCount = new System.Windows.Forms.Label();
      this.queueAgentsControl = new Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues.QueueAgentsControl();
      this.queueChannelsControl = new Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues.QueueChannelsControl();
      this.borderpanel = new System.Windows.Forms.Panel();
      this.subscribedBox = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.subscribedBox)).BeginInit();
      this.SuspendLayout();
      // 
      // labelQueueDisplayName
      // 
      this.labelQueueDisplayName.AutoEllipsis = true;
      this.labelQueueDisplayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.labelQueueDisplayName.Location = new System.Drawing.Point(13, 4);
      this.labelQueueDisplayName.Name = "labelQueueDisplayName";
      this.labelQueueDisplayName.Size = new System.Drawing.Size(95, 13);
      this.labelQueueDisplayName.TabIndex = 0;
      this.labelQueueDisplayName.Text = "A test for a very long queue name";
      // 
      // labelAgentsDesc
      // 
      this.labelAgentsDesc.AutoSize = true;
      this.labelAgentsDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
      this.labelAgentsDesc.ForeColor = System.Drawing.Color.Gray;
      this.labelAgentsDesc.Location = new System.Drawing.Point(13, 21);
      this.labelAgentsDesc.Name = "labelAgentsDesc";
      this.labelAgentsDesc.Size = new System.Drawing.Size(35, 13);
      this.labelAgentsDesc.TabIndex = 1;
      this.labelAgentsDesc.Text = "label2";
      // 
      // labelQueueChannelsCount
      // 
      this.labelQueueChannelsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labelQueueChannelsCount.AutoSize = true;
      this.labelQueueChannelsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelQueueChannelsCount.Location = new System.Drawing.Point(254, 4);
      this.labelQueueChannelsCount.Name = "labelQueueChannelsCount";
      this.labelQueueChannelsCount.Size = new System.Drawing.Size(13, 13);
      this.labelQueueChannelsCount.TabIndex = 4;
      this.labelQueueChannelsCount.Text = "0";
      // 
      // queueAgentsControl
      // 
      this.queueAgentsControl.Location = new System.Drawing.Point(132, 22);
      this.queueAgentsControl.Name = "queueAgentsControl";
      this.queueAgentsControl.Size = new System.Drawing.Size(120, 11);
      this.queueAgentsControl.TabIndex = 3;
      // 
      // queueChannelsControl
      // 
      this.queueChannelsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.queueChannelsControl.Location = new System.Drawing.Point(132, 4);
      this.queueChannelsControl.Name = "queueChannelsControl";
      this.queueChannelsControl.Size = new System.Drawing.Size(120, 13);
      this.queueChannelsControl.TabIndex = 2;
      // 
      // borderpanel
      // 
      this.borderpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.borderpanel.BackColor = System.Drawing.Color.LightGray;
      this.borderpanel.Location = new System.Drawing.Point(0, 37);
      this.borderpanel.Name = "borderpanel";
      this.borderpanel.Size = new System.Drawing.Size(278, 1);
      this.borderpanel.TabIndex = 5;
      // 
      // subscribedBox
      // 
      this.subscribedBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.subscribedBox.BackColor = System.Drawing.Color.Transparent;
      this.subscribedBox.BackgroundImage = global::Brivevan.Cs.Mod.Switch.Properties.Resources.queue_subscription;
      this.subscribedBox.Location = new System.Drawing.Point(113, 13);
      this.subscribedBox.Name = "subscribedBox";
      this.subscribedBox.Size = new System.Drawing.Size(9, 8);
      this.subscribedBox.TabIndex = 6;
      this.subscribedBox.TabStop = false;
      // 
      // BaseQueueControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.subscribedBox);
      this.Controls.Add(this.labelQueueChannelsCount);
      this.Controls.Add(this.borderpanel);
      this.Controls.Add(this.queueAgentsControl);
      this.Controls.Add(this.queueChannelsControl);
      this.Controls.Add(this.labelAgentsDesc);
      this.Controls.Add(this.labelQueueDisplayName);
      this.Name = "BaseQueueControl";
      this.Size = new System.Drawing.Size(278, 38);
      this.SizeChanged += new System.EventHandler(this.QueueControl_SizeChanged);
      this.Click += new System.EventHandler(this.QueueControl_Click);
      ((System.ComponentModel.ISupportInitialize)(this.subscribedBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label labelQueueDisplayName;
    private System.Windows.Forms.Label labelAgentsDesc;
    private System.Windows.Forms.PictureBox subscribedBox;
    private QueueChannelsControl queueChannelsControl;
    private QueueAgentsControl queueAgentsControl;
    private System.Windows.Forms.Label labelQueueChannelsCount;
    private System.Windows.Forms.Panel borderpanel;
  }
}
