/*
 * Wraps a QueueSelector in a non-dockable child window that has only a close button. Its OK button
 * sets DialogResult.OK and the close button sets DialogResult.Cancel, so the caller can read the
 * outcome. The window icon is loaded from ContactCenterForm's resources.
 */
using System;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
public class QueueSelectorForm : Brivevan.Cs.Mod.Form.MdiChildForm
{
    public QueueSelectorForm(QueueSelector qsel)
    {
        this.panel1.Controls.Add(qsel);
        qsel.Dock = System.Windows.Forms.DockStyle.Fill;
        qsel.OkButton.Click += OkButton_Click;
        
        this.WindowIcon = Brivevan.Cs.Mod.Switch.Properties.Resources.myicon2;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactCenterForm));
        this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
        this.IsDockable = false;
        this.CloseButton = true;
        this.MaximizeButton = false;
        this.MinimizeButton = false;
        
        this.CloseClicked += new System.EventHandler(QueueSelectorForm_CloseClicked);
    }
    
    void QueueSelectorForm_CloseClicked(object sender, EventArgs e)
    {
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
    
    void OkButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
    
    /// <summary>
    /// Closing by the user is always allowed.
    /// </summary>
    protected override bool AcceptUserClosing()
    {
        return true;
    }
}
}
