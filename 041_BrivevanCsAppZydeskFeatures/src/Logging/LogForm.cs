/*
 * Shows log messages as plain text in a read-only multiline box inside an MDI child form. The
 * constructor subscribes to the static Log.LogMessage event, so each raised message is formatted
 * and appended. Calls arriving on other threads are re-posted to the UI thread through the stored
 * delegate. Closing only hides the form, and each time it becomes visible it is centered on its
 * parent.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Logging
{
  public class LogForm : MdiChildForm
  {
    #region Properties
    public override bool ToolStripIsVisible
    {
      get { return true; }
    }
    #endregion

    #region Fields
    private System.ComponentModel.IContainer components = null;
    private AppendToTextBox appenddelegate;
    private BindingSource logDataTableBindingSource;
    private TextBox textBox;
    #endregion

    #region Constructors
    public LogForm()
      : base("LogForm")
    {
      InitializeComponent();

      appenddelegate = Log_LogMessage;
      textBox.ScrollToCaret();

      Log.LogMessage += Log_LogMessage;
      CloseClicked += LogForm_CloseClicked;
      VisibleChanged += LogForm_VisibleChanged;
      ToolStrip1.HideToolStrip = false;
    }
    #endregion

    #region Events
    private void LogForm_VisibleChanged(object sender, EventArgs e)
    {
      if (Visible)
      {
        InvokeCenterToParent();
      }
    }
    private void LogForm_CloseClicked(object sender, EventArgs e)
    {
      Hide();
    }
    private void Log_LogMessage(LogEventArgs e)
    {
      if (textBox.InvokeRequired)
      {
        // BeginInvoke queues this same handler on the UI thread without blocking the logging
        // thread; on that second pass InvokeRequired is false, so the else branch appends the
        // line.
        textBox.BeginInvoke(appenddelegate, new object[] { e });
      }
      else
      {
        try
        {
          string lineToAdd = e.LogMessage.ToString(false, false, true) + Environment.NewLine;
          // Once appending would pass MaxLength (100000 characters), the whole text is dropped
          // rather than trimmed, so the box starts over with this line.
          if (textBox.Text.Length + lineToAdd.Length > textBox.MaxLength)
          {
            textBox.Clear();
          }
          if (!textBox.Disposing && !textBox.IsDisposed)
          {
            textBox.AppendText(lineToAdd);
            // Drops undo information so the appended text does not build up there.
            textBox.ClearUndo();
          }
        }
        catch (Exception ex)
        {
          System.Console.WriteLine("LogForm.Log_LogMessage error: " + ex.Message);
        }
      }
    }
    #endregion

    #region Methods
    public void Clear()
    {
      textBox.Clear();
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
      components = new System.ComponentModel.Container();
      textBox = new System.Windows.Forms.TextBox();
      logDataTableBindingSource = new System.Windows.Forms.BindingSource(components);
      panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (logDataTableBindingSource)).BeginInit();
      SuspendLayout();
      // 
      // panel1
      // 
      panel1.Controls.Add(textBox);
      panel1.Size = new System.Drawing.Size(822, 431);
      // 
      // textBox
      // 
      textBox.Dock = System.Windows.Forms.DockStyle.Fill;
      textBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                             ((byte) (0)));
      textBox.Location = new System.Drawing.Point(0, 0);
      textBox.MaxLength = 100000;
      textBox.Multiline = true;
      textBox.Name = "textBox";
      textBox.ReadOnly = true;
      textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      textBox.Size = new System.Drawing.Size(822, 431);
      textBox.TabIndex = 0;
      // 
      // logDataTableBindingSource
      // 
      logDataTableBindingSource.DataSource = typeof (LogDataTable);
      // 
      // LogForm
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      ClientSize = new System.Drawing.Size(824, 451);
      DesignablesSizes = new int[0];
      IsDockable = false;
      Name = "LogForm";
      ShowIcon = false;
      Text = "LogForm";
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) (logDataTableBindingSource)).EndInit();
      ResumeLayout(false);
    }
    #endregion

    #region Delegates
    delegate void AppendToTextBox(LogEventArgs e);
    #endregion
  }
}
