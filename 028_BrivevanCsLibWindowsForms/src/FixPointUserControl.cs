using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
 /// <summary>
 /// UserControl with possibility to move with mouse around.
 /// Left button down event is init event for possible movement.
 /// For specific move action use MoveAction property.
 /// Events: HandleMouseDown, HandleMouseMove, HandleMouseUp could be replaced.
 /// It is possible to control fix point from any screen side. (Application = modal is expected!)
 /// </summary>
 public class FixPointUserControl: UserControl
 {
  private bool hasMouseDown;
  private Point lastPos;
  private Size diff; // keeps distance of pointer and window edge
  private MoveAction moveaction;
  private bool isTransparent;

  /// <summary>
  /// True if FixPointPanel has Mouse down set in last FixPoint_MouseDown event.
  /// </summary>
  public bool HasMouseDown { get { return hasMouseDown; } }

  /// <summary>
  /// Raised when fixPoint is moved.
  /// Left button has to be still pressed.
  /// </summary>
  public event FixPointEventHandler FixPointMove = null;

  /// <summary>
  /// Raised when left mouse is released. It is solved in FixPointReleased event!
  /// On handler release FixPoint_Move event when moveaction is set to MoveOnMouseUp.
  /// </summary>
  public event FixPointEventHandler FixPointReleased = null;

  /// <summary>
  /// MoveAction defines how fixpoint solves move action.
  /// User has to drag window cross with left button and do not release it during moving window.
  /// Moves window to absolute screen position.
  /// Default value: MoveOnMouseActivity
  /// </summary>
  [Category("FixPointUserControl")]
   [DefaultValue( typeof(MoveAction), "MoveOnMouseActivity")]
  public virtual MoveAction MoveAction
  {
   get { return moveaction; }
   set { moveaction = value; }
  }

  /// <summary>
  /// Allows support transparency.
  /// Property IsTransparent.
  /// </summary>
  [Category("FixPointUserControl")]
   [DefaultValue(typeof(bool), "false")]
  public virtual bool IsTransparent
  {
   get { return isTransparent; }
   set
   {
    isTransparent = value;
    Refresh();
   }
  }

  /// <summary>
  /// Initialization.
  /// </summary>
  public FixPointUserControl() : base()
  {
   hasMouseDown = false;
   this.MouseDown += new MouseEventHandler(FixPointPanel_MouseDown);
   this.MouseMove += new MouseEventHandler(FixPoint_MouseMove);
   this.MouseUp += new MouseEventHandler(FixPoint_MouseUp);
  }

  /// <summary>
  /// The mouse handlers only forward to the virtual Handle methods, so a subclass can change drag
  /// behaviour without rewiring events.
  /// </summary>
  private void FixPointPanel_MouseDown(object sender, MouseEventArgs e)
  {
   HandleMouseDown(e);
  }

  private void FixPoint_MouseMove(object sender, MouseEventArgs e)
  {
   HandleMouseMove(e);
  }

  private void FixPoint_MouseUp(object sender, MouseEventArgs e)
  {
   HandleMouseUp(e);
  }

  /// <summary>
  /// Solves FixPointPanel_MouseDown event, could be overrident if wanted.
  /// </summary>
  protected virtual void HandleMouseDown(MouseEventArgs e)
  {
   // if left button generate event
   if (this.Enabled == true && hasMouseDown == false && MouseButtons == MouseButtons.Left)
   {
    // A new drag starts only when none is active, so a second press during a drag keeps the
    // original grab offset.
    hasMouseDown = true;
    lastPos = this.PointToScreen(Point.Empty);
    // Grab offset of the pointer from the control's top-left corner in screen pixels; pointer at
    // (150,230) over a control at (100,200) gives (50,30).
    diff = new Size(Cursor.Position.X - lastPos.X, Cursor.Position.Y - lastPos.Y);
   }
  }

  /// <summary>
  /// Solves FixPoint_MouseMove event, could be overrident if wanted.
  /// It is default to FixPoint MoveAction (requires left button pressed).
  /// </summary>
  protected virtual void HandleMouseMove(MouseEventArgs e)
  {
   // Reads the static Control.MouseButtons state, not e.Button, so a release lost outside the
   // control is still seen.
   if (MouseButtons == MouseButtons.Left)
   {
    // drag'n'drop events
    if (hasMouseDown == true && moveaction == MoveAction.MoveOnMouseActivity)
    {
     // Delta is how far the control must shift so the grab offset is kept: pointer now at
     // (160,235) with lastPos (100,200) and diff (50,30) gives (10,5).
     OnFixPointMove(new FixPointEventArgs(Cursor.Position.X - lastPos.X - diff.Width, Cursor.Position.Y - lastPos.Y - diff.Height, e.X, e.Y));
     // Re-read after handlers may have moved the control, so the next delta is relative to its new
     // place and not summed twice.
     lastPos = this.PointToScreen(Point.Empty);
    }
   }
   else if (hasMouseDown == true)
    HandleMouseUp(e); // future events are not responded due to button control
  }

  /// <summary>
  /// Solves FixPoint_MouseUp event, could be overrident if wanted.
  /// </summary>
  protected virtual void HandleMouseUp(MouseEventArgs e)
  {
   if (hasMouseDown == false)
    return;

   // In MoveOnMouseUp mode the single move is raised here, before the release event, with the
   // offset from where the drag began.
   if (moveaction == MoveAction.MoveOnMouseUp)
     OnFixPointMove(new FixPointEventArgs(Cursor.Position.X - lastPos.X - diff.Width, Cursor.Position.Y - lastPos.Y - diff.Height, e.X, e.Y));

   // event delegation
   OnFixPointReleased(new FixPointEventArgs(Cursor.Position.X - lastPos.X - diff.Width, Cursor.Position.Y - lastPos.Y - diff.Height, e.X, e.Y));

   // Cleared last so release handlers still see HasMouseDown as true.
   hasMouseDown = false;
  }

  /// <summary>
  /// Invoker for event FixPointUp.
  /// </summary>
  protected virtual void OnFixPointReleased(FixPointEventArgs e)
  {
   if (FixPointReleased != null)
     FixPointReleased(this, e);
  }

  /// <summary>
  /// Invoker for event FixPointMove.
  /// </summary>
  protected virtual void OnFixPointMove(FixPointEventArgs e)
  {
   if (FixPointMove != null)
     FixPointMove(this, e);
  }

  /// <summary>
  /// Helps to get transparency support to Microsoft .NET framework.
  /// </summary>
  protected override CreateParams CreateParams
  {
   get
   {
    if (isTransparent == true)
    {
     CreateParams cp = base.CreateParams;
     // Setting this style only takes effect when the handle is created; a Refresh alone does not
     // recreate an existing handle.
     cp.ExStyle |= 0x00000020; // WS_EX_TRANSPARENT
     return cp;
    }
    else
     return base.CreateParams;
   }
  }

  /// <summary>
  /// Prevent for getting background color on transparency property set.
  /// </summary>
  protected override void OnPaintBackground(PaintEventArgs e)
  {
   // Skipping the background paint lets what lies beneath show through when transparent.
   if (!isTransparent)
    base.OnPaintBackground(e);
  }
 }
}
