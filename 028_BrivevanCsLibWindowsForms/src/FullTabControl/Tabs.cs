/*
 * Lays out a row of Tab controls across the full width of this user control, each tied to a
 * TabControl and keyed by a string id. The tabs list holds the order, and each entry is mirrored
 * into Controls. Adding a tab replaces any tab with the same id, re-lays out the row and selects
 * the new tab. Setting Selected repaints every tab and raises TabSelected. Mouse enter and leave
 * track one highlighted tab. Each tab gets callbacks into this control to ask about selection,
 * highlight and its neighbours.
 */
namespace Brivevan.Cs.Lib.Windows.Forms.FullTabControl {
  using System;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Drawing;
  using Brivevan.Cs.Lib.Data;

  public class Tabs : System.Windows.Forms.UserControl {
    private Style style;
    internal Style Style { get { return style; } set { style = value; } }
    public delegate void TabSelectedEventHandler(Tab tab);
    public event TabSelectedEventHandler TabSelected;

    private Tab selected;
    public Tab Selected {
      get { return selected; }
      // Raises TabSelected even when the value is unchanged or null.
      set {
        selected = value;
        // Every tab is repainted, so both the old and the new selection redraw.
        using (ZyLock.Lock(tabs, "-")) {
          for (int i = 0; i < tabs.Count; i++) tabs[i].Invalidate();
        }
        OnTabSelected(selected);
      }
    }
    private Tab highlighted;

    private System.ComponentModel.IContainer components;

    private List<Tab> tabs = new List<Tab>();

    /// <summary>
    /// ToArray returns a new array, so callers cannot reorder or change the internal list.
    /// </summary>
    public Tab[] DockedTabs { get { return tabs.ToArray(); } }

    public Tabs() {
      InitializeComponent();
    }

    public Tab Find(TabControl control) {
      using (ZyLock.Lock(tabs, "-")) {
        // Matches by reference on the control and returns the first hit.
        for (int i = 0; i < tabs.Count; i++) if (tabs[i].Control == control) return tabs[i];
        return null;
      }
    }

    public Tab AddTab(string tabid, TabControl control, string text) {
      // Removing first keeps ids unique: re-adding an id replaces the old tab, and the new one
      // goes at the right end.
      RemoveTab(tabid);
      // Passes method groups, so the tab can ask this control about its state when it draws.
      Tab t = new Tab(tabid, control, IsSelected, IsHighlighted, LeftSibling, RightSibling);
      t.Click += new EventHandler(t_Click);
      t.MouseEnter += new EventHandler(t_MouseEnter);
      t.MouseLeave += new EventHandler(t_MouseLeave);
      t.Style = style;
      t.Text = text;
      t.SetDefaultTabTextColor();
      using (ZyLock.Lock(tabs, "-")) {
        tabs.Add(t);
        this.Controls.Add(t);
      }
      SetPositionsAndArrange();
      // A new tab always becomes selected, which fires TabSelected.
      Selected = t;
      PrintStatus();
      return t;
    }

    public void RemoveTab(string tabid) {
      using (ZyLock.Lock(tabs, "-")) {
        for (int i = 0; i < tabs.Count; i++) {
          // The i-- makes the loop recheck the element that shifted into slot i, so every tab with
          // this id is removed.
          if (tabs[i].TabId == tabid) tabs.RemoveAt(i--);
        }
      }
      RemoveFromControls(tabid);
    }
    /// <summary>
    /// Returns -1 when no tab has the id.
    /// </summary>
    public int GetIndex(string tabid) {
      using (ZyLock.Lock(tabs, "-")) {
        for (int i = 0; i < tabs.Count; i++) {
          if (tabs[i].TabId == tabid) return i;
        }
      }
      return -1;
    }

    private void RemoveFromControls(string tabid) {
      for (int i = 0; i < Controls.Count; i++) {
        if (Controls[i] is Tab && (Controls[i] as Tab).TabId == tabid) Controls.RemoveAt(i--);
      }
    }
    /// <summary>
    /// Removes by id, so any other tab that shares this id is removed as well.
    /// </summary>
    public void RemoveTab(Tab tab) {
      tab.MouseEnter -= new EventHandler(t_MouseEnter);
      tab.MouseLeave -= new EventHandler(t_MouseLeave);
      RemoveTab(tab.TabId);
      SetPositionsAndArrange();
      using (ZyLock.Lock(tabs, "-")) {
        // After a removal the leftmost tab is selected. If none remain, Selected keeps its old
        // value and no event is raised.
        if (tabs.Count > 0) Selected = tabs[0]; // if possible.
      }
      PrintStatus();
    }

    private void PrintStatus() {
      using(ZyLock.Lock(tabs, "-")) {
        Console.WriteLine("--- Tabs ---");
        foreach (Tab t in tabs) {
          Console.WriteLine("  tabs.{0}", t.TabId);
        }
        foreach (Control c in Controls) {
          if (c is Tab) Console.WriteLine("  control.{0}", (c as Tab).TabId);
        }
        Console.WriteLine("------------");
      }
    }

    public bool ContainsTab(string tabid) {
      using (ZyLock.Lock(tabs, "-")) {
        for (int i = 0; i < tabs.Count; i++) {
          if (tabs[i].TabId == tabid) return true;
        }
        return false;
      }
    }
    public bool ContainsTab(Tab tab) {
      return tabs.Contains(tab);
    }

    /// <summary>
    /// Sizes are set before the edge positions. With one tab it is Middle. With several, the first
    /// is Left, the last is Right and the rest are Middle.
    /// </summary>
    private void SetPositionsAndArrange() {
      ArrangeTabs();
      using (ZyLock.Lock(tabs, "-")) {
        if (tabs.Count > 0) {
          if (tabs.Count == 1) tabs[0].Pos = Tab.Position.Middle;
          else {
            for (int i = 0; i < tabs.Count; i++) {
              if (i == 0) tabs[i].Pos = Tab.Position.Left;
              else if (i == tabs.Count-1) tabs[i].Pos = Tab.Position.Right;
              else tabs[i].Pos = Tab.Position.Middle;
            }
          }
        }
      }
    }

    private void t_MouseEnter(object sender, EventArgs e) {
      Tab t = (Tab)sender;
      // The left neighbour is repainted too, along with the tab under the mouse.
      highlighted = t;
      t.Invalidate();
      Tab leftSib = LeftSibling(t);
      if (leftSib != null) leftSib.Invalidate();
    }
    private void t_MouseLeave(object sender, EventArgs e) {
      // Clears the highlight whichever tab was left.
      highlighted = null;
      Tab t = (Tab)sender;
      t.Invalidate();
      Tab leftSib = LeftSibling(t);
      if (leftSib != null) leftSib.Invalidate();
    }
    private void t_Click(object sender, EventArgs e) {
      Selected = (Tab)sender;
    }
    private void OnTabSelected(Tab tab) {
      if (TabSelected != null) TabSelected(tab);
    }

    private void ArrangeTabs() {
      using (ZyLock.Lock(tabs, "-")) {
        if (tabs.Count > 0) {
          // Each tab starts at the previous tab's right edge. Example: width 301 with 3 tabs gives
          // n=100 and x at 0, 100 and 200. The last tab gets the remainder of 1, making it 101
          // wide.
          int n = this.Width / tabs.Count;
          int x = 0;
          for (int i = 0; i < tabs.Count; i++) {
            Tab t = tabs[i];
            t.Location = new Point(x, 0);
            t.Size = new Size(n, this.Height);
            x = t.Right;
          }
          tabs[tabs.Count - 1].Width = tabs[tabs.Count - 1].Width + (this.Width % tabs.Count);
        }
      }
    }
    /// <summary>
    /// A resize only re-splits the widths; edge positions stay as they are.
    /// </summary>
    private void Tabs_SizeChanged(object sender, EventArgs e) {
      ArrangeTabs();
    }

    private bool IsSelected(Tab tab) {
      return selected != null && tab == selected;
    }
    private bool IsHighlighted(Tab tab) {
      return highlighted != null && tab == highlighted;
    }

    private Tab LeftSibling(Tab tab) {
      using (ZyLock.Lock(tabs, "-")) {
        // The loop starts at 1, so the first tab, or a tab not in the list, has no left sibling.
        for (int i = 1; i < tabs.Count; i++) {
          if (tabs[i] == tab) return tabs[i - 1];
        }
        return null;
      }
    }
    private Tab RightSibling(Tab tab) {
      using (ZyLock.Lock(tabs, "-")) {
        // Stops one short of the end, so the last tab has no right sibling.
        for (int i = 0; i < tabs.Count - 1; i++) {
          if (tabs[i] == tab) return tabs[i + 1];
        }
        return null;
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Hooks SizeChanged so the tabs are re-split whenever the control is resized.
    /// </summary>
    private void InitializeComponent() {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "Tabs";
      this.SizeChanged += new EventHandler(Tabs_SizeChanged);
      this.ResumeLayout(false);
    }
  }
}
