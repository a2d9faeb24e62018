/*
 * Shows the state and running duration of an active call, either as a bare mm:ss line or as a
 * larger layout with a state icon, the state name above it and the duration below. Setting
 * ActiveState recalculates the duration label and repaints; a System.Timers timer does the same
 * every 500 ms once ResetBeginAction has stamped the start time and started it. Texts for the
 * states come from an ILanguage passed to Init, and icons come from a state-to-bitmap table filled
 * in the constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.Properties;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class ActiveCallViewTimerState : UserControl
	{
		/// <summary>
		/// The setter refreshes the label immediately, so a state change shows without waiting for
		/// the next timer tick.
		/// </summary>
		public ActiveCallState ActiveState
		{
			get
			{
				return activestate;
			}
			set
			{
				activestate = value;
				Calc();
			}
		}
		
		private DateTime BeginAction
		{
			get
			{
				return beginAction;
			}
			set
			{
				beginAction = value;
			}
		}

		/// <summary>
		/// Takes the current time as the start of the duration and restarts the timer so it ticks
		/// from now.
		/// </summary>
		public void ResetBeginAction()
		{
			BeginAction = DateTime.Now;
			ReStartDurationTimer();
		}

		private ILanguage langconf;

		private bool showOnlyTimer = true;//not showOnlyState

		private System.Timers.Timer durationtimer;
		private Dictionary<ActiveCallState, Bitmap> bitmaps = new Dictionary<ActiveCallState,Bitmap>();

		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ActiveCallState activestate = ActiveCallState.Unknown;
		
		private global::System.Text.StringBuilder stringbuilder;
		private string durationlabel;
		private DateTime beginAction;
		
		public ActiveCallViewTimerState(int xOffset, int yOffset, bool showOnlyTimer)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			this.Location = new Point(xOffset, yOffset);
			this.showOnlyTimer = showOnlyTimer;
			// Timer-only mode needs one row of 11-pixel text, so the height drops to 14.
			if ( showOnlyTimer )
			{
				//draw only timer on 2. row state
				this.Height = 14;
			}
			
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			durationtimer = new System.Timers.Timer();
			durationtimer.AutoReset = true;
			durationtimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(new ElapsedEventHandler(durationtimer_Elapsed)).Invoke; //It's important to use Timers wrapper in the lib

			durationtimer.Interval = 500;
			
			stringbuilder = new System.Text.StringBuilder();

			// States without an entry here, such as Unknown, are painted without an icon in the
			// full layout.
			SetBitmap(ActiveCallState.Announcement, Operator.Properties.Resources.activecallannounce);
			SetBitmap(ActiveCallState.Dialing, Operator.Properties.Resources.activecalldialing);
			SetBitmap(ActiveCallState.Offered, Operator.Properties.Resources.activecalloffering);
			SetBitmap(ActiveCallState.OnHold, Operator.Properties.Resources.activecallhold);
			SetBitmap(ActiveCallState.Ringing, Operator.Properties.Resources.activecallringing);
			SetBitmap(ActiveCallState.Talking, Operator.Properties.Resources.activecalltalking);

		}
		
		public void Init(ILanguage lang)
		{
			langconf = lang;
		}
		
		private void SetBitmap(ActiveCallState state, Bitmap b)
		{
			bitmaps[state] = b;
		}
		
		/// <summary>
		/// Offered maps to the Idle text. Init must have supplied the language before any mapped
		/// state is painted in full mode, since langconf is read directly.
		/// </summary>
		private string GetActivecallString(ActiveCallState state)
		{
			switch ( state )
			{
				case ActiveCallState.Announcement:
					return langconf.Anouncement;
				case ActiveCallState.Dialing:
					return langconf.Dialing;
				case ActiveCallState.Offered:
					return langconf.Idle;
				case ActiveCallState.OnHold:
					return langconf.OnHold;
				case ActiveCallState.Ringing:
					return langconf.Ringing;
				case ActiveCallState.Talking:
					return langconf.Talking;
				case ActiveCallState.Unknown:
				default:
					return "";
			}
		}
		
		/// <summary>
		/// Only Dialing, Ringing and Talking show the duration in timer-only mode; other states
		/// draw an empty string.
		/// </summary>
		private bool ShowTimer(ActiveCallState state)
		{
			switch ( state )
			{
				case ActiveCallState.Dialing:
				case ActiveCallState.Ringing:
				case ActiveCallState.Talking:
					return true;
				default:
					return false;
			}
		}
		
		private void Calc()
		{
			CalcDurationLabel();
			
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}
		

		/// <summary>
		/// Fires every 500 ms while running, so the displayed seconds lag at most about half a
		/// second behind.
		/// </summary>
		private void durationtimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			Calc();
		}
		
		/// <summary>
		/// Stop then Start resets the interval, so the first tick comes 500 ms after the new start
		/// time.
		/// </summary>
		private void ReStartDurationTimer()
		{
			durationtimer.Stop();
			durationtimer.Start();
		}
		
		/// <summary>
		/// Offered and Unknown get an empty label; other states show elapsed minutes and seconds,
		/// each padded to two digits, so 75 seconds gives "01:15".
		/// </summary>
		private void CalcDurationLabel()
		{
			stringbuilder.Length = 0;
			if ( activestate != ActiveCallState.Offered && activestate != ActiveCallState.Unknown )
			{
				TimeSpan span = TimeSpan.Zero;
				span = DateTime.Now - BeginAction;

				if ( span.Minutes < 10 )
				{
					stringbuilder.Append("0");
				}
				stringbuilder.Append(span.Minutes);

				stringbuilder.Append(":");

				if ( span.Seconds < 10 )
				{
					stringbuilder.Append("0");
				}
				stringbuilder.Append(span.Seconds);
			}
			
			durationlabel = stringbuilder.ToString();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			Font small = new Font("Arial",  11, FontStyle.Bold, GraphicsUnit.Pixel);

			Brush brush = Brushes.Black;

			if ( showOnlyTimer )
			{
				string str = "";
				int x = 0;
				int y = 0;
				int width = this.Width;

				if (ShowTimer(activestate))
				{
					str = durationlabel;
				}
				e.Graphics.DrawString(str, small, brush, x, y);
			}
			else
			{
				string state = GetActivecallString(activestate);

				int margin = 5;
				
				Bitmap bitmap;

				// Without an icon the state sits near the top and the duration near the bottom,
				// centered on x 35. With an icon, the icon is drawn at x 20 and centered
				// vertically, with the state above it and the duration below, both centered on the
				// icon. With Height 80 and a 32-pixel icon, the icon spans y 24 to 56 and the
				// duration starts at y 61.
				SizeF s = e.Graphics.MeasureString(durationlabel, small);
				int yTimer = margin + (int)s.Height;
				SizeF ss = e.Graphics.MeasureString(state, small);
				int yState = this.Height - margin - (int)ss.Height;
				int xMiddle = 35;
				
				
				if( bitmaps.TryGetValue(activestate, out bitmap) )
				{
					xMiddle = 20 + bitmap.Width/2;
					yTimer = (this.Height - bitmap.Height) / 2;
					yState = yTimer + bitmap.Height;

					e.Graphics.DrawImage(bitmap, 20, yTimer, bitmap.Width, bitmap.Height);
				}
				e.Graphics.DrawString(durationlabel, small, Brushes.Black, xMiddle - s.Width/2, yState + margin);
				
				e.Graphics.DrawString(state, small, Brushes.Black, xMiddle - ss.Width/2, yTimer - (int)ss.Height - margin);
			}
		}
		
#region Component Designer generated code
		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The duration timer is stopped and disposed here so no further ticks reach a
				// disposed control.
				durationtimer.Stop();
				durationtimer.Dispose();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		///    Required method for Designer support - do not modify
		///    the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.LightCyan;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ActiveCallViewTimerState";
			this.Size = new System.Drawing.Size(80, 80);
			this.ResumeLayout(false);
		}
#endregion


		/// <summary>
		/// Supplies the localized state texts read by GetActivecallString.
		/// </summary>
		public interface ILanguage
		{
			string Anouncement {get;}
			string Dialing{get;}
			string Idle {get;}
			string OnHold {get;}
			string Ringing {get;}
			string Talking {get;}
		}
	}

}
