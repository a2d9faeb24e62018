/*
 * A CustomButton that shows either its image or two text lines, a label and a shortcut, each cut
 * with "..." to fit the width. The Mode, ButtonText and ButtonShortcutText setters only store
 * values, so UpdateButton must run afterwards to apply them and repaint. The frame color follows
 * Enabled through the EnabledChanged handler. Hovering shows a tooltip with the label and the
 * shortcut.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
	public class SoftphoneCenterButton : CustomButton
	{
		private const string logId = "SoftphoneCenterButton";

		/// <summary>
		/// Applied only when Enabled changes or SetFrameColors runs, since the property setter just
		/// stores it.
		/// </summary>
		private Color enabledFrameColor = Color.DarkBlue;
		[Category("CustomButton")]
        public Color EnabledFrameColor
		{
			get
			{
				return enabledFrameColor;
			}
			set
			{
				enabledFrameColor = value;
			}
		}
		private Color disabledFrameColor = Color.DarkGray;
		[Category("CustomButton")]
        public Color DisabledFrameColor
		{
			get
			{
				return disabledFrameColor;
			}
			set
			{
				disabledFrameColor = value;
			}
		}

		private string buttonText = "";
		private string buttonShortcutText = "";
		private ButtonMode buttonMode = ButtonMode.picture;


		public SoftphoneCenterButton()
			: base()
		{
			this.Padding = new Padding(5,3,5,3);
			this.Margin = new Padding(1,1,1,2);
			
			this.BackColor = Color.FromArgb(254, 254, 253);
			this.BackColor2 = Color.FromArgb(211, 211, 202);
			// The frame starts in the disabled color and keeps it until Enabled changes or
			// SetFrameColors is called.
			this.FrameColor = disabledFrameColor;
			this.DisabledBackColor = Color.White;
			this.DisabledBackColor2 = Color.White;
			this.BehindColor = Color.White;
			this.CornerRadius = 0;
			this.UseGradientAtCornerRadius0 = true;
			this.AutoEllipsis = true;

			this.EnabledChanged += new System.EventHandler(SoftphoneCenterButton_EnabledChanged);
			this.MouseHover += new EventHandler(SoftphoneCenterButton_MouseHover);

			buttonTooltip.AutoPopDelay = 5000;
			buttonTooltip.InitialDelay = 500;
			buttonTooltip.ReshowDelay = 100;
		}

		private ToolTip buttonTooltip = new ToolTip();
		/// <summary>
		/// Holds the tooltip text set last, so hovering again with unchanged text does not rebuild
		/// the tooltip.
		/// </summary>
		private string _last = "";

		private void SoftphoneCenterButton_MouseHover(object sender, EventArgs e)
		{
			try
			{
				// No tooltip is shown without a label. Any exception here is logged and not
				// rethrown.
				if(ButtonText.Length > 0)
				{
					string tip = this.ButtonText + "\n" + ButtonShortcutText;
		
					if(!_last.Equals(tip))
					{
						buttonTooltip.RemoveAll();
						buttonTooltip.SetToolTip(this, tip);

						_last = tip;
					}
				}
			}
			catch(Exception ex)
			{
				Log.LogExceptionLowLevel(logId, "Tooltip error: ", ex);
			}
		}

		public ButtonMode Mode
		{
			get
			{
				return buttonMode;
			}
			set
			{
				buttonMode = value;
			}
		}

		public string ButtonText
		{
			get
			{
				return buttonText;
			}
			set
			{
				buttonText = value;
			}
		}

		public string ButtonShortcutText
		{
			get
			{
				return buttonShortcutText;
			}
			set
			{
				buttonShortcutText = value;
			}
		}

		/// <summary>
		/// Estimates how many characters fit by measuring one "a" and dividing the width minus the
		/// left padding by it. For example, width 100, padding 5 and "a" 7 wide give 13: a
		/// 20-character string becomes its first 10 characters plus "...". Strings shorter than the
		/// estimate come back unchanged. If 3 or fewer characters fit, the result is empty.
		/// </summary>
		private String EllipsisString(String s)
		{
			String toReturn = s;
			int maxLength;

			using (Graphics g = CreateGraphics())
			{
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				SizeF aStringSize = g.MeasureString("a", Font, new PointF(0, 0), StringFormat.GenericTypographic);
				float buttonWidth = (this.Width - Padding.Left);
				maxLength = (int) (buttonWidth / aStringSize.Width);
			}

			if (s.Length < maxLength)
				toReturn = s;
			else if (maxLength > 3)
				toReturn = s.Substring(0, maxLength-3) + "...";
			else
				toReturn = "";
			return toReturn;
		}

		
		public void UpdateButton()
		{
			switch (buttonMode)
			{
				case ButtonMode.picture:
					this.ShowImage = true;
					this.Text = "";
					break;
				case ButtonMode.text:
					this.ShowImage = false;
					// Label and shortcut are cut separately and joined by a newline, so each gets
					// its own line.
					this.Text = EllipsisString(ButtonText) + "\n" + EllipsisString(ButtonShortcutText);
					break;
			}
			// Forces a repaint so the new image or text state is drawn.
			this.Invalidate();
		}

		private void UpdateButtonFrameColor()
		{
			if (this.Enabled)
				this.FrameColor = enabledFrameColor;
			else
				this.FrameColor = disabledFrameColor;
		}

		/// <summary>
		/// Stores both colors, then applies the one that matches the current Enabled state at once.
		/// </summary>
		public void SetFrameColors(Color enabledColor, Color disabledColor)
		{
			enabledFrameColor = enabledColor;
			disabledFrameColor = disabledColor;
			UpdateButtonFrameColor();
		}

		private void SoftphoneCenterButton_EnabledChanged(object sender, EventArgs e)
		{
			UpdateButtonFrameColor();
		}
	}
}
