/*
 * Displays the details of one call in a fixed-size control: an optional status message with
 * cycling dots, then name and company, then the phone number, each on its own row. Callers push
 * data through Set, which stores everything and requests a repaint; OnPaint reads that state and
 * lays the rows out from the top down. A 500 ms timer drives the dot animation, the optional
 * StringFormatter reshapes the number, and hovering shows a tooltip built from the same data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ID;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class ActiveCallViewCallInformation : UserControl
	{
		private Timer animationTimer;

		private bool drawAnimatedDots = false;
		private bool showInfo = true;
		private ToolTip toolTip;
		private CallInformation callinformation = CallInformation.Empty;
		private string callmessage = "";
		private StringFormatter formatter;
		private string animatedString = "";

		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ActiveCallViewCallInformation(int xOffset, int yOffset)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.toolTip = new ToolTip();

			this.Location = new Point(xOffset, yOffset);
			// A width of 230 - xOffset keeps the right edge at x 230 in the parent; xOffset 30
			// gives a width of 200.
			this.Size = new Size(230 - xOffset, 75);

			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			animationTimer = new Timer();
			animationTimer.Interval = 500;
			animationTimer.Tick += animationTimer_Tick;
			animationTimer.Start();
		}

		/// <summary>
		/// Each tick while dots are enabled adds one dot, cycling ".", "..", "...", then empty on
		/// the fourth tick, so a full cycle lasts two seconds; when dots are disabled the string is
		/// reset so the next animation starts empty.
		/// </summary>
		private void animationTimer_Tick(object sender, System.EventArgs e)
		{
			if (drawAnimatedDots)
			{
				animatedString += ".";

				if (animatedString.Length > 3)
				{
					animatedString = "";
				}

				Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
			}
			else
			{
				animatedString = "";
			}
		}

		public void SetFormatter(StringFormatter formatter)
		{
			this.formatter = formatter;
		}

		/// <summary>
		/// Replaces all display state in one call; drawAnimatedDots and showInfo fall back to false
		/// and true when omitted, so a later Set without them stops the animation and shows the
		/// name again.
		/// </summary>
		public void Set(CallInformation callinformation, string callmessage, bool drawAnimatedDots = false, bool showInfo = true)
		{
			this.callinformation = callinformation;
			this.callmessage = callmessage;
			this.drawAnimatedDots = drawAnimatedDots;
			this.showInfo = showInfo;

			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}
		
		/// <summary>
		/// Joins the name and number as "Name, Number", gives only the one present, or returns an
		/// empty string when neither is.
		/// </summary>
		public string GetCallInformation()
		{
			string info = "";
			
			if ( callinformation.HasName )
			{
				info += callinformation.Name;
			}
			
			if ( callinformation.HasNumber )
			{
				if ( info.Length > 0 )
				{
					info += ", ";
				}
				
				info += callinformation.Number;
			}
			
			return info;
		}
		
		public string GetCallName()
		{
			string info = "";
			
			if ( callinformation.HasName )
			{
				info += callinformation.Name;
			}
			
			return info;
		}
		
		public string GetCallNumber()
		{
			string info = "";
			
			if ( callinformation.HasNumber )
			{
				info += callinformation.Number;
			}

			return info;
		}

		public string GetCompany()
		{
			string info = "";

			if (callinformation.HasCompany)
			{
				info += callinformation.Company;
			}

			return info;
		}

		public void RePaint()
		{
			Brivevan.Cs.Lib.Windows.Forms.Invoke.Invalidate(this);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Font small = new Font("Arial",  11, FontStyle.Bold, GraphicsUnit.Pixel);
			Font medium1 = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);
			Font medium2 = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
			Brush brush = Brushes.Black;

			// Nothing is drawn for the Empty information, leaving only the background.
			if (callinformation != null && callinformation != CallInformation.Empty)
			{
				int x = 0;
				int y = 0;
				string text = "";
				int width = this.Width;

				// Call message
				if (!string.IsNullOrEmpty(callmessage))
				{
					e.Graphics.DrawString(callmessage, small, brush, x, y);
					if (drawAnimatedDots)
					{
						SizeF size = e.Graphics.MeasureString(callmessage, small);
						e.Graphics.DrawString(animatedString, small, brush, x + size.Width, y);
					}

					// Rows advance 20 pixels after the message and 18 after the name and the
					// company; with all three present the number lands at y 56.
					y += 20;
				}

				// Name
				if (showInfo && callinformation.HasName)
				{
					text = FormatString(e, callinformation.Name, medium2, width);
					e.Graphics.DrawString(text, medium2, brush, x, y);
					y += 18;

					if (callinformation.HasCompany)
					{
						text = FormatString(e, callinformation.Company, medium1, width);
						e.Graphics.DrawString(text, medium1, brush, x, y);
						y += 18;
					}
				}

				// Phone number
				text = FormatNumber(callinformation.Number);
				e.Graphics.DrawString(text, medium1, brush, x, y);
			}
		}

		/// <summary>
		/// Shortens text wider than maxWidth using its average character width: 40 characters
		/// measuring 200 pixels give 5 pixels each, so a maxWidth of 150 keeps 30 - 3 = 27
		/// characters plus "...".
		/// </summary>
		private string FormatString(PaintEventArgs e, string s, Font f, int maxWidth)
		{
			SizeF size = e.Graphics.MeasureString(s, f);
			// if too long, cut it
			if ( size.Width > maxWidth )
			{
				int charLength = s.Length;
				float pixelsPerChar = size.Width / charLength;
				int maxChars = (int)(maxWidth / pixelsPerChar) - 3; // Adjust for ......
				s = s.Substring(0, maxChars) + "...";
			}
			

			return s;
		}
		
		/// <summary>
		/// Without a formatter from SetFormatter the number is shown unchanged.
		/// </summary>
		private string FormatNumber(string number)
		{
			if ( formatter != null )
			{
				return formatter.FormatString(number);
			}
			else
				return number;
		}

		/// <summary>
		/// Builds the name, with the title on a second line when present, and then the number, or
		/// hides the tooltip when there is no call information; the name part is left out whenever
		/// showInfo is false.
		/// </summary>
		private void SetToolTip()
		{
			if (callinformation != CallInformation.Empty)
			{
				string str = "";
				if (showInfo && callinformation.HasName)
				{
					str = callinformation.Name;
					if (callinformation.HasTitle)
					{
						str += "\n" + callinformation.Title;
					}
				}
				if (str.Length > 0)
				{
					str += "\n";
				}
				str += FormatNumber(callinformation.Number);
				
				toolTip.Show(str, this );
			}
			else
			{
				toolTip.Hide(this );
			}
		}

		/// <summary>
		/// Wired to MouseHover in InitializeComponent, so the tooltip is rebuilt each time the
		/// pointer rests on the control.
		/// </summary>
		private void ActiveCallViewCallInformation_MouseHover(object sender, EventArgs e)
		{
			SetToolTip();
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
			this.BackColor = Color.LightCoral;
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ActiveCallViewCallInformation";
			this.MouseHover += new System.EventHandler(this.ActiveCallViewCallInformation_MouseHover);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
