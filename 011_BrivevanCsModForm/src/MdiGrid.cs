/*
 * Extends Grid<T> so that keys and mouse-wheel moves seen by the enclosing MdiForm drive the grid
 * even when it lacks focus. The grid tracks which MdiForm contains it, and re-subscribes to that
 * form's MdiFormKeyDown and MdiFormMouseActivity events when its handle is created or destroyed or
 * its parent changes. Up, Down and the wheel scroll directly. Other form-level keys go through
 * OnKeyDown, where HandleMdiFormKeyDown handles paging, selection, expand and collapse.
 * KeyboardConfig holds a flag for each key, and the default MdiGridKeyboardEnabled turns every one
 * on.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;
namespace Brivevan.Cs.Mod.Form {
	public class MdiGrid<T> : Grid<T> where T : class, System.IEquatable<T> {
		private const string logId = "MdiGrid";
		private MdiForm mdiParent;
		/// <summary>
		/// Each key handler checks this object first. Assign another IMdiGridKeyboardEnabled to
		/// turn single keys or the wheel off.
		/// </summary>
		private IMdiGridKeyboardEnabled keyboardconfig = new MdiGrid<T>.MdiGridKeyboardEnabled();
		/// <summary>
		/// A second switch for Enter, checked together with KeyEnterActive. Both must be true for
		/// Enter to expand or collapse.
		/// </summary>
		private bool enterkeyenabled = true;
		public IMdiGridKeyboardEnabled KeyboardConfig {
			get {
				return this.keyboardconfig;
			}
			set {
				this.keyboardconfig = value;
			}
		}
		public bool EnterKeyEnabled {
			get {
				return this.enterkeyenabled;
			}
			set {
				this.enterkeyenabled = value;
			}
		}
		public MdiGrid(GridSource<T> gridSource) : base(gridSource) {
		}
		protected override void OnHandleDestroyed(EventArgs e) {
			try {
				base.OnHandleDestroyed(e);
				this.HandleMdiFormEventsSubscription();
			}
			catch (System.Exception exc) {
				Log.LogExceptionLowLevel("MdiGrid", "OnHandleDestroyed: Failed", exc);
			}
		}
		protected override void OnHandleCreated(EventArgs e) {
			try {
				base.OnHandleCreated(e);
				this.HandleMdiFormEventsSubscription();
			}
			catch (System.Exception exc) {
				Log.LogExceptionLowLevel("MdiGrid", "OnHandleCreated: Failed", exc);
			}
		}
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			this.HandleMdiFormEventsSubscription();
		}
		/// <summary>
		/// The handlers are removed from the form found last before they are added to the form that
		/// holds the grid now. This keeps a single subscription when the grid is moved to another
		/// form or the same form is found again.
		/// </summary>
		private void HandleMdiFormEventsSubscription() {
			if (this.mdiParent != null) {
				this.UnsubscribeMdiFormEvents(this.mdiParent);
			}
			this.mdiParent = (base.FindForm() as MdiForm);
			if (this.mdiParent != null) {
				this.SubscribeMdiFormEvents(this.mdiParent);
			}
		}
		private void SubscribeMdiFormEvents(MdiForm form) {
			form.MdiFormKeyDown += new KeyEventHandler(this.MdiForm_MdiFormKeyDown);
			form.MdiFormMouseActivity += new HookManager.MouseActivityEventHandler(this.MdiForm_MdiFormMouseActivity);
		}
		private void UnsubscribeMdiFormEvents(MdiForm form) {
			form.MdiFormKeyDown -= new KeyEventHandler(this.MdiForm_MdiFormKeyDown);
			form.MdiFormMouseActivity -= new HookManager.MouseActivityEventHandler(this.MdiForm_MdiFormMouseActivity);
		}
		/// <summary>
		/// A negative wheel delta scrolls down by one step. A zero or positive delta scrolls up.
		/// </summary>
		private void MdiForm_MdiFormMouseActivity(object sender, MouseActivityEventArgs e) {
			if (e.MouseEvent == MouseActivity.MouseWheel && this.keyboardconfig.MouseWheelActive) {
				if (e.Delta < 0) {
					this.TryScrollDown();
				}
				else {
					this.TryScrollUp();
				}
			}
		}
		/// <summary>
		/// Up and Down are used here and are never forwarded, even when their flag is off.
		/// </summary>
		private void MdiForm_MdiFormKeyDown(object sender, KeyEventArgs e) {
			System.Windows.Forms.Keys keyCode = e.KeyCode;
			if (keyCode != System.Windows.Forms.Keys.Up) {
				if (keyCode == System.Windows.Forms.Keys.Down) {
					if (!this.keyboardconfig.KeyDownActive) {
						return;
					}
					this.TryScrollDown();
					return;
				}
			}
			else if (!this.keyboardconfig.KeyUpActive) {
				return;
			}
			else {
				this.TryScrollUp();
				return;
			}
			// Other keys are forwarded only when the grid lacks focus, because a focused control
			// already gets its own KeyDown, and forwarding then would handle the key twice.
			if (!this.Focused) {
				this.OnKeyDown(e);
			}
		}
		public void OnSelectionChanged() {
			base.OnSelectionChanged(System.EventArgs.Empty);
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			this.HandleMdiFormKeyDown(e);
			base.OnKeyDown(e);
		}
		/// <summary>
		/// Shared by the grid's own KeyDown and keys forwarded from the form. Each case does
		/// nothing when its KeyboardConfig flag is false. Keys that are not listed are ignored.
		/// </summary>
		protected virtual void HandleMdiFormKeyDown(KeyEventArgs e) {
			System.Windows.Forms.Keys keyCode = e.KeyCode;
			switch (keyCode) {
			case System.Windows.Forms.Keys.Prior:
				if (!this.keyboardconfig.KeyPageUpActive) {
					return;
				}
				// Page Up and Page Down scroll by ViewScrollCount rows instead of one.
				this.TryScrollUp(base.ViewScrollCount);
				return;
			case System.Windows.Forms.Keys.Next:
				if (!this.keyboardconfig.KeyPageDownActive) {
					return;
				}
				this.TryScrollDown(base.ViewScrollCount);
				return;
			// Enter works on the last selected row: it collapses an expanded row and expands one
			// that is not. Nothing happens when there is no last selected index.
			case System.Windows.Forms.Keys.Return: {
				if (!this.keyboardconfig.KeyEnterActive || !this.EnterKeyEnabled || !base.HasLastSelectedIndex) {
					return;
				}
				T t = base.RowFromIndex(base.LastSelectedIndex);
				if (base.IsExpanded(t)) {
					// Before collapsing, selection moves back by ExpandedIndex of the current
					// index. For example, index 7 with ExpandedIndex 2 selects row 5.
					base.SelectSingle(base.LastSelectedIndex - base.ExpandedIndex(base.LastSelectedIndex));
					base.Collapse(t);
					return;
				}
				base.Expand(t);
				return;
			}
			// Escape only collapses, using the same selection step as Enter. A row that is not
			// expanded is left alone.
			case System.Windows.Forms.Keys.Escape: {
				if (!this.keyboardconfig.KeyEscapeActive || !base.HasLastSelectedIndex) {
					return;
				}
				T t = base.RowFromIndex(base.LastSelectedIndex);
				if (!base.IsExpanded(t)) {
					return;
				}
				base.SelectSingle(base.LastSelectedIndex - base.ExpandedIndex(base.LastSelectedIndex));
				base.Collapse(t);
				return;
			}
			case System.Windows.Forms.Keys.Space:
				if (!this.keyboardconfig.KeySpaceActive) {
					return;
				}
				// Only Control alone toggles the focused row. Control with any other modifier
				// falls through and selects the focused row.
				if (e.Modifiers == System.Windows.Forms.Keys.Control) {
					base.ToggleFocused();
					return;
				}
				base.SelectFocused();
				return;
			case System.Windows.Forms.Keys.End:
				if (this.keyboardconfig.KeyEndActive) {
					// With an empty source the index passed is -1.
					base.SelectSingle(base.GridSource.Count - 1);
					base.ScrollTo(base.GridSource.Count - 1);
				}
				return;
			case System.Windows.Forms.Keys.Home:
				if (!this.keyboardconfig.KeyHomeActive) {
					return;
				}
				base.SelectSingle(0);
				base.ScrollTo(0);
				return;
			// Add, Subtract, Multiply and Divide are the numeric keypad keys. Plus and minus act
			// on each selected row, while multiply and divide act on every row.
			case System.Windows.Forms.Keys.Add:
				if (!this.keyboardconfig.KeyAddActive) {
					return;
				}
				foreach (T current in base.Selected) {
					base.Expand(current);
				}
				return;
			case System.Windows.Forms.Keys.Subtract:
				if (!this.keyboardconfig.KeySubtractActive) {
					return;
				}
				foreach (T current2 in base.Selected) {
					base.Collapse(current2);
				}
				return;
			case System.Windows.Forms.Keys.Multiply:
				if (!this.keyboardconfig.KeyMultiplyActive) {
					return;
				}
				base.ExpandAll();
				return;
			case System.Windows.Forms.Keys.Divide:
				if (!this.keyboardconfig.KeyDivideActive) {
					return;
				}
				base.CollapseAll();
				return;
			}
		}
		/// <summary>
		/// Default configuration in which every key and the mouse wheel are enabled. Its values are
		/// fixed and cannot be changed.
		/// </summary>
		public class MdiGridKeyboardEnabled : IMdiGridKeyboardEnabled {
			public bool MouseWheelActive {
				get {
					return true;
				}
			}
			public bool KeyDownActive {
				get {
					return true;
				}
			}
			public bool KeyUpActive {
				get {
					return true;
				}
			}
			public bool KeyPageDownActive {
				get {
					return true;
				}
			}
			public bool KeyPageUpActive {
				get {
					return true;
				}
			}
			public bool KeyEnterActive {
				get {
					return true;
				}
			}
			public bool KeyEscapeActive {
				get {
					return true;
				}
			}
			public bool KeySpaceActive {
				get {
					return true;
				}
			}
			public bool KeyAddActive {
				get {
					return true;
				}
			}
			public bool KeySubtractActive {
				get {
					return true;
				}
			}
			public bool KeyMultiplyActive {
				get {
					return true;
				}
			}
			public bool KeyDivideActive {
				get {
					return true;
				}
			}
			public bool KeyHomeActive {
				get {
					return true;
				}
			}
			public bool KeyEndActive {
				get {
					return true;
				}
			}
		}
	}
}
