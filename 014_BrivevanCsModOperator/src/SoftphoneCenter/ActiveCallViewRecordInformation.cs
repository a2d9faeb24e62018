using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.Properties;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	/// <summary>
	/// Recording indicator that turns the image 5 degrees per 50 ms tick, a full turn every 3.6 s
	/// (72 ticks).
	/// </summary>
	public class ActiveCallViewRecordInformation : UserControl
	{
		private Timer recordingTimer;
		private Image active;

		private int recordingRotation = 0;
		private const int rotationStep = 5;

		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ActiveCallViewRecordInformation(int xOffset, int yOffset)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.Location = new Point(xOffset, yOffset);

			active = Operator.Properties.Resources.image_record_active;
			// The control is exactly the image size, so rotated corners that fall outside it are
			// cut off.
			this.Size = new Size(active.Width, active.Height);

			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);


			recordingTimer = new Timer();
			recordingTimer.Interval = 50;
			recordingTimer.Tick += recordingTimer_Tick;
			// Stays hidden and the timer stays stopped until StartShowingRecording.
			this.Visible = false;
		}

		public void StartShowingRecording()
		{
			recordingTimer.Start();
			SetVisible(true);
		}

		public void StopShowingRecording()
		{
			recordingTimer.Stop();
			SetVisible(false);
		}

		private void recordingTimer_Tick(Object sender, EventArgs e)
		{
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			//Make a temp bitmap which will be filled with the drawing
			Bitmap transparentBitmap = new Bitmap(active.Width, active.Height);
			Graphics gdiMemGraphics = Graphics.FromImage(transparentBitmap);
			gdiMemGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			gdiMemGraphics.PageUnit = GraphicsUnit.Pixel;
			gdiMemGraphics.CompositingQuality = CompositingQuality.HighQuality;
			gdiMemGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

			// The angle advances on every paint, not every tick, so extra repaints also speed up
			// the spin. It stays within 0 to 355.
			recordingRotation = (recordingRotation + rotationStep) % 360;
			int rotation = recordingRotation;
			if ( rotation == 180 )
			{
				// when at 180 the twister is symmetric, so it would look like it's not changing
				rotation = recordingRotation - rotationStep;
			}

			//Translate center of rotation to the place where we wish the rotation to occur
			gdiMemGraphics.TranslateTransform(active.Width / 2f, active.Height / 2f);
			gdiMemGraphics.RotateTransform(rotation);
			gdiMemGraphics.DrawImage(active, new RectangleF(-active.Width / 2f, -active.Height / 2f, active.Width, active.Height));

			//Draw the final bitmap and dispose everything
			e.Graphics.DrawImage(transparentBitmap, 0, 0, active.Width, active.Height);
			gdiMemGraphics.Dispose();
			transparentBitmap.Dispose();
		}
		
		private void SetVisible(bool visible)
		{
			// Visibility is switched on the UI thread when called from another one; BeginInvoke
			// returns without waiting for it.
			if ( this.InvokeRequired )
			{
				this.BeginInvoke(new SetVisibleDelegate(SetVisible), new Object[]{visible});
			}
			else
			{
				this.Visible = visible;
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
			this.BackColor = Color.LemonChiffon;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ActiveCallViewRecordInformation";
			this.Size = new System.Drawing.Size(50, 50);
			this.ResumeLayout(false);
		}
		#endregion

		private delegate void SetVisibleDelegate(bool visible);
	}
}
