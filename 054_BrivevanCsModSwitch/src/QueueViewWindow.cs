/*
 * Hosts a QueueView inside an MDI child form and shows a progress value on the form's dock strip.
 * The constructor lays out the controls first, then creates the ProgressPainter that the
 * DockStripPainter override returns, and docks the view into panel1. SetWarning passes a
 * percentage to that painter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Form.DockStripPainters;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Mod.Switch
{
  public class QueueViewWindow : MdiChildForm
  {
    #region DockStripPainters

    private Brivevan.Cs.Mod.Form.DockStripPainters.ProgressPainter dockStripPainter;
    public override Brivevan.Cs.Mod.Form.DockStripPainters.DockStripPainter DockStripPainter { get { return dockStripPainter; } }
    #endregion

    private QueueView queueView;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Gets the QueueView.
    /// </summary>
    public QueueView QueueView { get { return this.queueView; } }

    public QueueViewWindow()
      : base("QueueView")
    {
      InitializeComponent();

      // The painter is created only after InitializeComponent, so DockStripPainter returns null
      // until this line runs.
      this.dockStripPainter = new ProgressPainter();
      this.queueView.DockToControl(this.panel1);
    }
    public void SetWarning(int percent)
    {
      // The percentage is passed on unchanged; no clamping happens here.
      this.dockStripPainter.Progress = percent;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.queueView = new QueueView();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.queueView);
      this.panel1.Location = new System.Drawing.Point(3, 21);
      this.panel1.Size = new System.Drawing.Size(298, 298);
      // 
      // queueView
      // 
      this.queueView.AllowDrop = true;
      this.queueView.AutoScrollMinSize = new System.Drawing.Size(0, 40);
      this.queueView.ClearSelectedOnSourceUpdate = true;
      this.queueView.Location = new System.Drawing.Point(0, 0);
      this.queueView.Name = "queueView";
      this.queueView.RowHeight = 20;
      this.queueView.Size = new System.Drawing.Size(300, 300);
      this.queueView.TabIndex = 0;
      // 
      // QueueViewWindow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BorderWidth = 2;
      this.ClientSize = new System.Drawing.Size(304, 322);
      this.DesignablesSizes = new int[0];
      this.Name = "QueueViewWindow";
      this.Text = "QueueViewWindow";
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
