namespace Brivevan.Cs.Mod.ZydeskUser
{
    partial class ZydeskUserAdminForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZydeskUserAdminForm));
            this.zydeskUserAdmin1 = new Brivevan.Cs.Mod.ZydeskUser.ZydeskUserAdmin();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // zydeskUserAdmin1
            // 
            this.zydeskUserAdmin1.BackColor = System.Drawing.Color.Transparent;
            this.zydeskUserAdmin1.Location = new System.Drawing.Point(11, 26);
            this.zydeskUserAdmin1.MinimumSize = new System.Drawing.Size(428, 353);
            this.zydeskUserAdmin1.Name = "zydeskUserAdmin1";
            this.zydeskUserAdmin1.Size = new System.Drawing.Size(449, 426);
            this.zydeskUserAdmin1.TabIndex = 13;
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(378, 473);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.cancelbutton.TabIndex = 14;
            this.cancelbutton.Text = "Cancel";
            this.cancelbutton.UseVisualStyleBackColor = true;
            this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
            // 
            // ZydeskUserAdminForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(466, 508);
            this.Controls.Add(this.zydeskUserAdmin1);
            this.Controls.Add(this.cancelbutton);
            this.DesignablesSizes = new int[0];
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ZydeskUserAdminForm";
            this.Resizeable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZydeskUser Admin";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));
            this.Controls.SetChildIndex(this.cancelbutton, 0);
            this.Controls.SetChildIndex(this.zydeskUserAdmin1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private ZydeskUserAdmin zydeskUserAdmin1;
        private System.Windows.Forms.Button cancelbutton;
    }
}
