using System;
using System.Drawing;

namespace Brivevan.Cs.Mod.Form.DockStripPainters {
	/// <summary>
	/// Paints the background of a window's tab on a dock strip. Plain fills it with the strip's
	/// tab colour; the subclasses mark a state of the window, and Changed asks for a repaint.
	/// </summary>
	public class DockStripPainter {
		public static readonly DockStripPainter Plain = new DockStripPainter();

		public event EventHandler Changed;

		protected void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public virtual void PaintTab(Graphics g, Rectangle tab, Color backColor) {
			using (Brush brush = new SolidBrush(backColor))
				g.FillRectangle(brush, tab);
		}
	}

	/// <summary>
	/// Fills the tab with Alert while Alerting, for example while a call rings.
	/// </summary>
	public class AlertingPainter : DockStripPainter {
		private bool alerting;
		private Color alert = Color.Orange;

		public bool Alerting {
			get { return alerting; }
			set {
				alerting = value;
				OnChanged();
			}
		}

		public Color Alert {
			get { return alert; }
			set {
				alert = value;
				OnChanged();
			}
		}

		public override void PaintTab(Graphics g, Rectangle tab, Color backColor) {
			base.PaintTab(g, tab, alerting ? alert : backColor);
		}
	}

	/// <summary>
	/// Fills Lookit tabs with ChangedColor, to draw attention to a changed window.
	/// </summary>
	public class LookitPainter : DockStripPainter {
		private bool lookit;
		private Color changedColor = Color.Gold;

		public bool Lookit {
			get { return lookit; }
			set {
				lookit = value;
				OnChanged();
			}
		}

		public Color ChangedColor {
			get { return changedColor; }
			set {
				changedColor = value;
				OnChanged();
			}
		}

		public override void PaintTab(Graphics g, Rectangle tab, Color backColor) {
			base.PaintTab(g, tab, lookit ? changedColor : backColor);
		}
	}

	/// <summary>
	/// Draws Progress percent of the tab's length as a bar: FiftyPercent below 100 percent,
	/// HundredPercent from 100 on.
	/// </summary>
	public class ProgressPainter : DockStripPainter {
		private int progress;
		private Color fiftyPercent = Color.Yellow;
		private Color hundredPercent = Color.Red;

		public int Progress {
			get { return progress; }
			set {
				progress = value;
				OnChanged();
			}
		}

		public Color FiftyPercent {
			get { return fiftyPercent; }
			set { fiftyPercent = value; }
		}

		public Color HundredPercent {
			get { return hundredPercent; }
			set { hundredPercent = value; }
		}

		public override void PaintTab(Graphics g, Rectangle tab, Color backColor) {
			base.PaintTab(g, tab, backColor);
			int percent = Math.Max(0, Math.Min(100, progress));
			Rectangle bar = tab.Width >= tab.Height
				? new Rectangle(tab.X, tab.Y, tab.Width * percent / 100, tab.Height)
				: new Rectangle(tab.X, tab.Bottom - tab.Height * percent / 100, tab.Width, tab.Height * percent / 100);
			using (Brush brush = new SolidBrush(percent >= 100 ? hundredPercent : fiftyPercent))
				g.FillRectangle(brush, bar);
		}
	}
}
