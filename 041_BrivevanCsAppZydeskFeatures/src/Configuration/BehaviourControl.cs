/*
 * Lets the user choose, with three radio buttons, what happens on an incoming call while the
 * window is minimized, and lets them set a separate focus check box. The whole choice is stored as
 * one "mode;flag" string. SelectedButton builds that string from the controls and applies it back
 * to them, and it also accepts older forms of the string. The CheckedChanged handlers turn each
 * real change into a single SelectionChanged event. The Text and visibility setters let the host
 * relabel or hide controls after construction.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
  public partial class BehaviourControl : UserControl
  {
    /// <summary>
    /// Tokens for the first part of the SelectedButton string. SHOW_ALLWAYS is only read, and it
    /// selects the show-when-enqueued button.
    /// </summary>
    public static readonly string SHOW_ALLWAYS = "showalways";
    public static readonly string SHOW_ENQUEUED = "showenqueued";
    public static readonly string RESTORE_ENQUEUED = "restoreenqueued";
    public static readonly string HIDE_ALLWAYS = "hideallways";
    public static readonly string SHOWN_MOVE_TO_FOCUS = "shownmovetofocus";
    public static readonly string HIDE_MAIN_ACTIVATED = "hidemainactivated";

    /// <summary>
    /// Raised when a radio button becomes checked or the focus box toggles. This covers changes
    /// made by the user and changes made by SelectedButton's setter.
    /// </summary>
    public event EventHandler SelectionChanged;

    private const string logId = "BehaviourControl";

    public string IncomingCallMinimizedText
    {
      set { minimizedGroupBox.Text = value; }
    }

    public string ShowEnqueuedText
    {
      set { showenqueuedRadioButton.Text = value; }
    }

    public string RestoreEnqueuedText
    {
      set { restoreRadioButton.Text = value; }
    }

    public string HideAllwaysText
    {
      set { hideRadioButton.Text = value; }
    }

    public string ShownMoveToFocusText
    {
      set { focusCheckBox.Text = value; }
    }

    public bool ShowenqueuedRadioButton
    {
      set { showenqueuedRadioButton.Visible = value; }
    }

    public bool ShowhideRadioButton
    {
      set { hideRadioButton.Visible = value; }
    }

    public BehaviourControl()
    {
      InitializeComponent();
      // Handlers are attached after InitializeComponent, so the designer's Checked = true on the
      // show-enqueued button raises no SelectionChanged.
      showenqueuedRadioButton.CheckedChanged += showenqueuedRadioButton_CheckedChanged;
      restoreRadioButton.CheckedChanged += restoreRadioButton_CheckedChanged;
      hideRadioButton.CheckedChanged += hideRadioButton_CheckedChanged;
      focusCheckBox.CheckedChanged += focusCheckBox_CheckedChanged;
    }

    private void OnSelectionChanged(EventArgs e)
    {
      if (SelectionChanged != null)
        SelectionChanged(this, e);
    }

    /// <summary>
    /// The three radio buttons share the group box and uncheck each other, so one switch raises
    /// CheckedChanged on two buttons. Testing Checked lets only the newly checked button raise
    /// SelectionChanged.
    /// </summary>
    private void hideRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (hideRadioButton.Checked)
        OnSelectionChanged(EventArgs.Empty);
    }

    private void restoreRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (restoreRadioButton.Checked)
        OnSelectionChanged(EventArgs.Empty);
    }

    private void showenqueuedRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (showenqueuedRadioButton.Checked)
        OnSelectionChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Unlike the radio handlers, this raises SelectionChanged for both states, because clearing
    /// the box is also a change.
    /// </summary>
    private void focusCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      OnSelectionChanged(EventArgs.Empty);
    }

    public string SelectedButton
    {
      // Builds "mode;flag", where flag is the bool's ToString. For example, restore checked with
      // the focus box set gives "restoreenqueued;True". If no radio button is checked, the mode
      // falls back to show-enqueued.
      get
      {
        string retString = String.Empty;
        if (showenqueuedRadioButton.Checked)
        {
          retString = SHOW_ENQUEUED;
        }
        else if (restoreRadioButton.Checked)
        {
          retString = RESTORE_ENQUEUED;
        }
        else if (hideRadioButton.Checked)
        {
          retString = HIDE_ALLWAYS;
        }
        else
        {
          retString = SHOW_ENQUEUED;
        }
        return String.Format("{0};{1}", retString, ShownMoveToFocus.ToString());
      }
      set
      {
        // Empty entries are dropped, so "" or ";" returns early and leaves every control as it
        // was. A value like "hideallways;;True" still splits into two parts.
        string[] values = value.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        if (values.Length == 0)
        {
          return;
        }

        bool valueIsProcessed = false;
        // A two-part value naming a current mode sets the focus box from its second part. Any
        // other two-part value whose second part parses as true is the old move-window form. It is
        // read as restore, the focus box is cleared, and the first part is ignored. A false or
        // unparsable flag falls through to the normal mode match.
        if (values.Length == 2)
        {
          bool moveProgramWidnow;
          // bool.TryParse ignores case, so the getter's "True" is accepted. For example,
          // "hideallways;False" clears the focus box here and then selects hide below.
          if (bool.TryParse(values[1], out moveProgramWidnow))
          {
            if (values[0].Equals(SHOW_ENQUEUED) || values[0].Equals(RESTORE_ENQUEUED) || values[0].Equals(HIDE_ALLWAYS))
            {
              focusCheckBox.Checked = moveProgramWidnow;
            }
            else if (moveProgramWidnow)
            {
              focusCheckBox.Checked = false;
              restoreRadioButton.Checked = true;
              valueIsProcessed = true;
              Log.LogOkLowLevel(logId, "SelectedButton. Old 'Move Program window to focus' setting replaced with 'Focus ZyDesk'");
            }
          }
        }

        // An unknown first token selects show-enqueued. The focus box keeps its state unless a
        // recognised two-part value set it above.
        if (!valueIsProcessed)
        {
          if (values[0].Equals(SHOW_ALLWAYS))
          {
            showenqueuedRadioButton.Checked = true;
            Log.LogOkLowLevel(logId, "SelectedButton. Old 'Always show minimized window' setting replaced with 'Show minimized window when calls are enqueued'");
          }
          else if (values[0].Equals(SHOW_ENQUEUED))
          {
            showenqueuedRadioButton.Checked = true;
          }
          else if (values[0].Equals(RESTORE_ENQUEUED))
          {
            restoreRadioButton.Checked = true;
          }
          else if (values[0].Equals(HIDE_ALLWAYS))
          {
            hideRadioButton.Checked = true;
          }
          else
          {
            showenqueuedRadioButton.Checked = true;
          }
        }
      }
    }

    /// <summary>
    /// Read-only. The check box is set from outside only through the second part of SelectedButton.
    /// </summary>
    public bool ShownMoveToFocus
    {
      get
      {
        return focusCheckBox.Checked;
      }
    }
  }
}
