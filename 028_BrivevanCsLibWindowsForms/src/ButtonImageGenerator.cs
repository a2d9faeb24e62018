/*
 * Renders a button face bitmap from an IButton's background image, optional icon and optional
 * text. The width comes from the text (padded on both sides) and the icon, is raised to
 * MinSize.Width, and is then rounded up to a multiple of 20. The background is drawn as its left
 * half, its right half and one middle column stretched between them. The result goes back through
 * the interface: layout mode, icon Y, button size and the finished Image. A static one-slot
 * semaphore lets only one Create run at a time.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	public class ButtonImageGenerator
	{
		public interface IButton
		{
			string ButtonText { get; }
			Font ButtonFont { get; }
			Color ButtonForeColor { get; }
			int ButtonTextPadding { get; }

			Bitmap ButtonImage { get; }
			Bitmap ButtonBackgroundImage { get; }
			int ButtonImageLocationX { get; }
			int ButtonImageLocationY { set; }

			ImageLayout ImageLayout { set; }
			Size ButtonSize { set; }
			Size MinSize { get; }
			Bitmap Image { set; }

			Size GetTextSize(Graphics g);

			int ButtonWidth { get; }
			int ButtonHeight { get; }


		}

		private static Semaphore semaphore;
		private const int widthClamp = 20; //For the width, only allow increments of 20
		
		static ButtonImageGenerator()
		{
			semaphore = new Semaphore(1, 1);
		}
		
		public static void Create(IButton button)
		{
			if (button.ButtonBackgroundImage != null)
			{
				// Without a background, or with neither text nor icon, the button is left
				// untouched.
				if (!string.IsNullOrEmpty(button.ButtonText) || button.ButtonImage != null)
				{
					semaphore.WaitOne();

					Size minSize = button.MinSize;

					Graphics graphics;
					Size stringSize = new Size();
					int minWidth = 0;
					if (!string.IsNullOrEmpty(button.ButtonText))
					{
						// This scratch bitmap exists only to give GetTextSize a Graphics to
						// measure with.
						graphics = Graphics.FromImage(new Bitmap(300, 50));
						stringSize = button.GetTextSize(graphics);
						minWidth = button.ButtonTextPadding + stringSize.Width + button.ButtonTextPadding;
					}
					if (button.ButtonImage != null)
					{
						minWidth += button.ButtonImageLocationX;
						minWidth += button.ButtonImage.Width;
					}

					int newHeight = button.ButtonBackgroundImage.Height;
					// With no text, the icon alone sets the size and replaces the sum built above;
					// for example, a 32 px icon at X 4 gives a width of 36 and the icon's height.
					if (string.IsNullOrEmpty(button.ButtonText))
					{
						minWidth = button.ButtonImage.Width + button.ButtonImageLocationX;
						newHeight = button.ButtonImage.Height;
					}

					minWidth = Math.Max(minSize.Width, minWidth);
					// Rounds up to a multiple of widthClamp: 45 % 20 = 5, 20 - 5 = 15, giving 60.
					// At 40 the remainder is 0, (20 - 0) % 20 = 0, so the width stays 40.
					minWidth += (widthClamp - (minWidth % widthClamp)) % widthClamp;


					var image = new Bitmap(minWidth, newHeight);
					graphics = Graphics.FromImage(image);

					// Example: a 21 px background and a 60 px image give partWidth 10 and
					// middleWidth 39. The halves fill 0–10 and 50–60, and source column 10 is
					// stretched over 40 px from x 10.
					int middleWidth = image.Width - button.ButtonBackgroundImage.Width;
					int partWidth = (button.ButtonBackgroundImage.Width / 2);

					graphics.DrawImage(button.ButtonBackgroundImage,
									   new Rectangle(0, 0, partWidth, button.ButtonBackgroundImage.Height),
									   new Rectangle(0, 0, partWidth, button.ButtonBackgroundImage.Height), GraphicsUnit.Pixel);
					graphics.DrawImage(button.ButtonBackgroundImage,
									   new Rectangle(image.Width - partWidth, 0, partWidth, button.ButtonBackgroundImage.Height),
									   new Rectangle(button.ButtonBackgroundImage.Width - partWidth, 0, partWidth, button.ButtonBackgroundImage.Height), GraphicsUnit.Pixel);
					graphics.DrawImage(button.ButtonBackgroundImage,
									   new Rectangle(partWidth, 0, middleWidth + 1, button.ButtonBackgroundImage.Height),
									   new Rectangle(partWidth, 0, 1, button.ButtonBackgroundImage.Height), GraphicsUnit.Pixel);

					if (string.IsNullOrEmpty(button.ButtonText))
					{
						button.ImageLayout = ImageLayout.Stretch;
					}
					else
					{
						button.ImageLayout = ImageLayout.None;
					}

					int imageWidth = 0;
					if (button.ButtonImage != null)
					{
						// Centres the icon vertically; a 30 px face and a 16 px icon give 15 - 8 =
						// 7.
						button.ButtonImageLocationY = ((image.Height / 2) - (button.ButtonImage.Height / 2));
						imageWidth = button.ButtonImage.Width;
					}

					int adjust = 0;
					if (!string.IsNullOrEmpty(button.ButtonText))
					{
						// Text starts after the icon's X, its width and the padding, and is
						// centred vertically with a 1 px downward shift.
						graphics.DrawString(button.ButtonText, button.ButtonFont, new SolidBrush(button.ButtonForeColor), button.ButtonImageLocationX + imageWidth + button.ButtonTextPadding, (image.Height / 2) - (stringSize.Height / 2) + 1);
						adjust = 4;
						// The button is resized to the image plus 4 px only when its size differs,
						// and the height is kept at least MinSize.Height; this happens only when
						// there is text.
						if (button.ButtonWidth != image.Width + adjust || button.ButtonHeight != image.Height + adjust)
							button.ButtonSize = new Size(image.Width + adjust, Math.Max(minSize.Height, image.Height + adjust));
					}

					button.Image = image;
					// Released only after Image is set, so the next caller waits for the whole
					// update.
					semaphore.Release();
				}
			}
		}
	}
}
