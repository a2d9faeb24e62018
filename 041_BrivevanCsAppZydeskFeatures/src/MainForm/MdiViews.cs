using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    /// <summary>
    /// Grid type 1 of the main window's content area: the left, middle and right columns side by
    /// side, the middle column split into top, centre and bottom. Every dock position a window can
    /// have has its container. The middle column and the centre take the room the others leave
    /// (AutoExpand). Each splitter starts with a quarter, a half and a quarter: the containers are
    /// all 0 px when the view is first laid out, which would give the last one all of it; a
    /// layout's splitter positions replace these shares.
    /// </summary>
    public class MdiView1 : MdiView
    {
        public MdiView1(MdiForm parentForm)
            : base(parentForm)
        {
            Orientation = Orientation.Horizontal;
            AddDesignable(new ViewContainer(this, parentForm, DockPosition.Left));
            ViewSplitter middle = new ViewSplitter(this, parentForm) { AutoExpand = true };
            middle.Orientation = Orientation.Vertical;
            middle.AddDesignable(new ViewContainer(middle, parentForm, DockPosition.Top));
            middle.AddDesignable(new ViewContainer(middle, parentForm, DockPosition.Center) { AutoExpand = true });
            middle.AddDesignable(new ViewContainer(middle, parentForm, DockPosition.Bottom));
            AddDesignable(middle);
            AddDesignable(new ViewContainer(this, parentForm, DockPosition.Right));
            DesignRelations = new double[] { 25, 50, 25 };
            middle.DesignRelations = new double[] { 25, 50, 25 };
        }
    }

    /// <summary>
    /// Grid type 2: the top, middle and bottom rows stacked, the middle row split into left,
    /// centre and right; the middle row and the centre take the room the others leave, with the
    /// same starting shares.
    /// </summary>
    public class MdiView2 : MdiView
    {
        public MdiView2(MdiForm parentForm)
            : base(parentForm)
        {
            Orientation = Orientation.Vertical;
            AddDesignable(new ViewContainer(this, parentForm, DockPosition.Top));
            ViewSplitter middle = new ViewSplitter(this, parentForm) { AutoExpand = true };
            middle.Orientation = Orientation.Horizontal;
            middle.AddDesignable(new ViewContainer(middle, parentForm, DockPosition.Left));
            middle.AddDesignable(new ViewContainer(middle, parentForm, DockPosition.Center) { AutoExpand = true });
            middle.AddDesignable(new ViewContainer(middle, parentForm, DockPosition.Right));
            AddDesignable(middle);
            AddDesignable(new ViewContainer(this, parentForm, DockPosition.Bottom));
            DesignRelations = new double[] { 25, 50, 25 };
            middle.DesignRelations = new double[] { 25, 50, 25 };
        }
    }
}
