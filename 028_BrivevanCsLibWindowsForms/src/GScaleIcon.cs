/*
 * Wraps a Bitmap and builds recolored copies of it pixel by pixel: grayscale, inversion,
 * brightness, gamma, contrast, alpha and transparency changes, plus two remaps that fit the image
 * to a background color. Each transform only reads the source bitmap, writes into a new Bitmap and
 * returns it wrapped in a new GScaleIcon. That result is cached in a field or dictionary keyed by
 * the argument, so a repeated call returns the same instance. Results can be chained, and each
 * link keeps its own caches. GetMainColor and the GetDarkest helpers find the darkest values that
 * InvertToBackColor and FadeToColor use as the low end of their color ramps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Brivevan.Cs.Lib.Windows.Forms
{
	/// <summary>
	/// An Icon that can be converted to grayscale and adapted to color schemes. Ideal for Menuitems and Toolstrips.
	/// </summary>
	public class GScaleIcon
	{
		/// <summary>
		/// These hold single cached results for the parameterless transforms, and for
		/// InvertToBackColor together with the backColor it was built for.
		/// </summary>
		GScaleIcon toGrayScale;
		GScaleIcon invert;
		GScaleIcon invertToBackColor;
		Color invertToBackColorKey;
		private Bitmap bitmap;

		/// <summary>
		/// The internal System.Drawing.Bitmap used by this instance.
		/// </summary>
		public Bitmap Bitmap { get { return bitmap; } }

		/// <summary>
		/// Color.Empty marks that GetMainColor has not run yet.
		/// </summary>
		Color mainColor = Color.Empty;

		/// <summary>
		/// Caches keyed by argument: an equal key returns the instance built first, so its Bitmap
		/// is shared by every caller that asked for it. MakeGray also uses setContrast, under key
		/// 0.
		/// </summary>
		Dictionary<float, GScaleIcon> setContrast = new Dictionary<float, GScaleIcon>();
		Dictionary<Color, GScaleIcon> makeTransparent = new Dictionary<Color, GScaleIcon>();
		Dictionary<Percentage, GScaleIcon> addBrightness = new Dictionary<Percentage, GScaleIcon>();
		Dictionary<double, GScaleIcon> addGamma = new Dictionary<double, GScaleIcon>();
		Dictionary<Color, GScaleIcon> fadeToColor = new Dictionary<Color, GScaleIcon>();
		Dictionary<Color, GScaleIcon> convert = new Dictionary<Color, GScaleIcon>();
		Dictionary<float, GScaleIcon> setAlpha = new Dictionary<float, GScaleIcon>();



		/// <summary>
		/// Creates a new instance of GScaleIcon.
		/// </summary>
		public GScaleIcon(Bitmap bitmap)
		{
			// The bitmap is kept by reference, and the transforms only read it.
			this.bitmap = bitmap;
		}

		public GScaleIcon(Image image)
		{
			// The cast throws InvalidCastException if the image is not a Bitmap.
			this.bitmap = (Bitmap)image;

		}

		/// <summary>
		/// Converts the icon to grayscale.
		/// </summary>
		public GScaleIcon ToGrayScale()
		{
			if (this.toGrayScale == null)
			{
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						byte red = this.bitmap.GetPixel(x, y).R;
						int green = this.bitmap.GetPixel(x, y).G;
						int blue = this.bitmap.GetPixel(x, y).B;
						// Takes the plain average of the three channels, so (255,0,0) becomes 85;
						// alpha is carried over.
						int grayscale = (red + green + blue) / 3;
						Color c = Color.FromArgb(this.bitmap.GetPixel(x, y).A, grayscale, grayscale, grayscale);
						tempImg.SetPixel(x, y, c);
					}
				}
				this.toGrayScale = new GScaleIcon(tempImg);
			}
			return this.toGrayScale;
		}

		/// <summary>
		/// removes the specified color.
		/// </summary>
		public GScaleIcon MakeTransparent(Color color)
		{
			if (!makeTransparent.ContainsKey(color))
			{
				Bitmap image = new Bitmap(bitmap);
				// Works on a copy, so the color is removed only from the cached result.
				image.MakeTransparent(color);
				makeTransparent.Add(color, new GScaleIcon(image));
			}
			return makeTransparent[color];
		}

		/// <summary>
		/// Changes the alphachannel of every pixel by multiplying it with the specified value.
		/// </summary>
		public GScaleIcon SetAlpha(float multiplier)
		{
			if (!setAlpha.ContainsKey(multiplier))
			{
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						Color c = this.bitmap.GetPixel(x, y);
						// The product is truncated and must stay within 0..255, or Color.FromArgb
						// throws; a multiplier above 1 fails as soon as some pixel's alpha times
						// the multiplier passes 255.
						c = Color.FromArgb((int)(multiplier * c.A), c);
						tempImg.SetPixel(x, y, c);
					}
				}
				setAlpha.Add(multiplier, new GScaleIcon(tempImg));
			}
			return setAlpha[multiplier];
		}

		/// <summary>
		/// Inverts all colors.
		/// </summary>
		public GScaleIcon Invert()
		{
			if (this.invert == null)
			{
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						int red = 255 - this.bitmap.GetPixel(x, y).R;
						int green = 255 - this.bitmap.GetPixel(x, y).G;
						int blue = 255 - this.bitmap.GetPixel(x, y).B;
						// The three-argument FromArgb makes every result pixel fully opaque, so
						// transparent areas of the source show the inverse of their stored color.
						Color c = Color.FromArgb(red, green, blue);
						tempImg.SetPixel(x, y, c);
					}
				}
				this.invert = new GScaleIcon(tempImg);
			}
			return this.invert;
		}

		public GScaleIcon AddBrightness(Percentage percentage)
		{
			if (!this.addBrightness.ContainsKey(percentage))
			{
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						// Moves each channel toward 255 by the given share of its remaining
						// distance; for example, R 100 at 50 percent gives 100 + 77 = 177. The
						// result is opaque.
						int red = ((int)(((255.0d - this.bitmap.GetPixel(x, y).R) * (int)percentage / 100.0d))) + this.bitmap.GetPixel(x, y).R;
						int green = ((int)(((255.0d - this.bitmap.GetPixel(x, y).G) * (int)percentage / 100.0d))) + this.bitmap.GetPixel(x, y).G;
						int blue = ((int)(((255.0d - this.bitmap.GetPixel(x, y).B) * (int)percentage / 100.0d))) + this.bitmap.GetPixel(x, y).B;
						tempImg.SetPixel(x, y, Color.FromArgb(red, green, blue));
					} //for
				} //for
				this.addBrightness.Add(percentage, new GScaleIcon(tempImg));
			}
			return addBrightness[percentage];
		}

		/// <summary>
		/// Adds gamma correction to the image.
		/// </summary>
		public GScaleIcon AddGamma(double gamma)
		{
			if (!this.addGamma.ContainsKey(gamma))
			{
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						Color c = this.bitmap.GetPixel(x, y);
						// Normalises each channel to 0..1, raises it to gamma and scales it back,
						// truncating. For example, 128 with gamma 2 gives 64, and gammas below 1
						// brighten. Alpha is kept.
						int red = (int)(Math.Pow((int)c.R / 255.0d, gamma) * 255.0d);
						int green = (int)(Math.Pow((int)c.G / 255.0d, gamma) * 255.0d);
						int blue = (int)(Math.Pow((int)c.B / 255.0d, gamma) * 255.0d);
						tempImg.SetPixel(x, y, Color.FromArgb(c.A, red, green, blue));
					}
				}
				this.addGamma.Add(gamma, new GScaleIcon(tempImg));
			}
			return this.addGamma[gamma];
		}

		/// <summary>
		/// Modifies the contrast.
		/// </summary>
		/// <param name="contrast">Choose 0 (gray), 1 (unchanged) or above 1 (more contrast)</param>
		public GScaleIcon SetContrast(float contrast)
		{
			if (!this.setContrast.ContainsKey(contrast))
			{
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);

				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						Color c = this.bitmap.GetPixel(x, y);
						// Stretches each channel away from or toward mid-gray 128 and clamps it to
						// 0..255. For example, 200 at contrast 1.5 gives 236, and contrast 0 gives
						// 128 everywhere.
						int red = (int)(((int)c.R - 128) * contrast + 128.0f);
						int green = (int)(((int)c.G - 128) * contrast + 128.0f);
						int blue = (int)(((int)c.B - 128) * contrast + 128.0f);
						tempImg.SetPixel(x, y, Color.FromArgb(c.A, Math.Max(0, Math.Min(red, 255)), Math.Max(0, Math.Min(green, 255)), Math.Max(0, Math.Min(blue, 255))));
					}
				}
				this.setContrast.Add(contrast, new GScaleIcon(tempImg));
			}
			return this.setContrast[contrast];
		}


		/// <summary>
		/// Converts the image to gray.
		/// </summary>
		public GScaleIcon MakeGray()
		{
			// Shares the setContrast cache under key 0, so MakeGray and SetContrast(0) both return
			// whichever of the two instances was built first.
			float contrast = 0.0f;
			if (!this.setContrast.ContainsKey(contrast))
			{
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int y = 0; y < this.bitmap.Height; y++)
				{
					for (int x = 0; x < this.bitmap.Width; x++)
					{
						Color c = this.bitmap.GetPixel(x, y);
						int red = (int)(((int)c.R - 128) * contrast + 128.0f);
						int green = (int)(((int)c.G - 128) * contrast + 128.0f);
						int blue = (int)(((int)c.B - 128) * contrast + 128.0f);
						tempImg.SetPixel(x, y, Color.FromArgb(c.A, Math.Max(0, Math.Min(red, 256)), Math.Max(0, Math.Min(green, 256)), Math.Max(0, Math.Min(blue, 256))));
					}
				}
				this.setContrast.Add(contrast, new GScaleIcon(tempImg));
			}
			return this.setContrast[contrast];
		}

		/// <summary>
		/// Returns the darkest color.
		/// </summary>
		public Color GetMainColor()
		{
			// Picks the pixel with the smallest R+G+B, starting from white. On a tie the first
			// pixel found wins, scanning column by column, and an all-white image yields White.
			// The result is cached for later calls.
			if (this.mainColor == Color.Empty)
			{
				Color color = Color.White;
				int minimum = color.R + color.G + color.B;
				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						int sum = this.bitmap.GetPixel(x, y).R + this.bitmap.GetPixel(x, y).G + this.bitmap.GetPixel(x, y).B;
						if (sum < minimum)
						{
							color = this.bitmap.GetPixel(x, y);
							minimum = sum;
						}
					}
				}
				this.mainColor = color;
			}
			return this.mainColor;
		}
		/// <summary>
		/// Converts every pixel and uses the specified color for the brightest pixel (i.e.: resembling the background color).
		/// </summary>
		public GScaleIcon InvertToBackColor(Color backColor)
		{
			// The result is cached for the most recent backColor; a different colour computes a
			// new result.
			if (this.invertToBackColor == null || this.invertToBackColorKey != backColor)
			{
				double multiplier = 1.0d;
				// Works from the grayscale copy, where R, G and B are equal, so the darkest
				// color's B is the lowest gray level present and every pixel has an entry in the
				// table.
				GScaleIcon grayScale = ToGrayScale();
				Color mainColor = grayScale.GetMainColor();
				Dictionary<int, Color> dict = new Dictionary<int, Color>();
				// The per-channel step carries gray level 255 to backColor and the darkest level
				// to 255. For example, backColor 240 and darkest 60 give 15/195, so 255 maps to
				// 240 and 60 maps to 255.
				double redFactor = (double)(255 - backColor.R) / (double)(255 - mainColor.R);
				double greenFactor = (double)(255 - backColor.G) / (double)(255 - mainColor.G);
				double blueFactor = (double)(255 - backColor.B) / (double)(255 - mainColor.B);
				int counter = 0;
				// Builds a table from each gray level, from 255 down to the darkest, to its output
				// color, clamping values above 255.
				for (int i = 255; i >= mainColor.B; i--)
				{
					int red = (int)(backColor.R + redFactor * counter * multiplier) > 255 ? 255 : (int)(backColor.R + redFactor * counter * multiplier);
					int green = (int)(backColor.G + greenFactor * counter * multiplier) > 255 ? 255 : (int)(backColor.G + greenFactor * counter * multiplier);
					int blue = (int)(backColor.B + blueFactor * counter * multiplier) > 255 ? 255 : (int)(backColor.B + blueFactor * counter * multiplier);
					Color c = Color.FromArgb(red, green, blue);
					dict.Add(i, c);
					counter++;
				}

				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int x = 0; x < tempImg.Width; x++)
				{
					for (int y = 0; y < tempImg.Height; y++)
					{
						// Each output pixel is opaque and takes the color of its gray level, so
						// light areas become backColor and dark areas move toward white.
						Color c = dict[grayScale.Bitmap.GetPixel(x, y).B];
						tempImg.SetPixel(x, y, c);
					}
				}
				this.invertToBackColor = new GScaleIcon(tempImg);
				this.invertToBackColorKey = backColor;
			}
			return this.invertToBackColor;
		}
		/// <summary>
		/// Converts every pixel and uses the specified color for the background and fades in other colors.
		/// </summary>
		public GScaleIcon FadeToColor(Color backColor)
		{
			// An image whose top-left pixel is not fully opaque is returned unchanged and nothing
			// is cached.
			if (this.bitmap.GetPixel(0, 0).A != 255)
			{
				return this;
			}
			if (!this.fadeToColor.ContainsKey(backColor))
			{
				// Each channel's minimum is found separately, so the three values may come from
				// different pixels.
				int darkestR = GetDarkestR(this.bitmap);
				int darkestG = GetDarkestG(this.bitmap);
				int darkestB = GetDarkestB(this.bitmap);
				double redFactor = backColor.R - darkestR;
				double greenFactor = backColor.G - darkestG;
				double blueFactor = backColor.B - darkestB;
				// Scales each channel so that 255 maps to backColor and the darkest value stays
				// where it is. For example, backColor R 220 with darkest 40 gives 180/215, so 255
				// maps to 220 and 40 stays 40. A channel that is 255 everywhere has only the 255
				// entry, which maps to backColor.
				if (darkestR < 255)
				{
					redFactor = (double)(backColor.R - darkestR) / (255 - darkestR);
				}
				if (darkestG < 255)
				{
					greenFactor = (double)(backColor.G - darkestG) / (255 - darkestG);
				}
				if (darkestB < 255)
				{
					blueFactor = (double)(backColor.B - darkestB) / (255 - darkestB);
				}
				Dictionary<int, int> dictRed = new Dictionary<int, int>();
				Dictionary<int, int> dictGreen = new Dictionary<int, int>();
				Dictionary<int, int> dictBlue = new Dictionary<int, int>();
				for (int i = 255; i >= darkestR; i--)
				{
					dictRed[i] = (int)(backColor.R - redFactor * (255 - i));
				}
				for (int i = 255; i >= darkestG; i--)
				{
					dictGreen[i] = (int)(backColor.G - greenFactor * (255 - i));
				}
				for (int i = 255; i >= darkestB; i--)
				{
					dictBlue[i] = (int)(backColor.B - blueFactor * (255 - i));
				}
				Bitmap tempImg = new Bitmap(this.bitmap.Width, this.bitmap.Height);
				for (int x = 0; x < this.bitmap.Width; x++)
				{
					for (int y = 0; y < this.bitmap.Height; y++)
					{
						int red = dictRed[this.bitmap.GetPixel(x, y).R];
						int green = dictGreen[this.bitmap.GetPixel(x, y).G];
						int blue = dictBlue[this.bitmap.GetPixel(x, y).B];
						// Alpha is not carried over, so the result is fully opaque.
						Color c = Color.FromArgb(red, green, blue);
						tempImg.SetPixel(x, y, c);
					}
				}
				this.fadeToColor.Add(backColor, new GScaleIcon(tempImg));
			}
			return this.fadeToColor[backColor];
		}

		/// <summary>
		/// Returns 255 when no pixel has a lower red value.
		/// </summary>
		private int GetDarkestR(Bitmap b)
		{
			int min = 255;
			for (int x = 0; x < b.Width; x++)
			{
				for (int y = 0; y < b.Height; y++)
				{
					if (b.GetPixel(x, y).R < min)
					{
						min = b.GetPixel(x, y).R;
					}
				}
			}
			return min;
		}

		private int GetDarkestG(Bitmap b)
		{
			int min = 255;
			for (int x = 0; x < b.Width; x++)
			{
				for (int y = 0; y < b.Height; y++)
				{
					if (b.GetPixel(x, y).G < min)
					{
						min = b.GetPixel(x, y).G;
					}
				}
			}
			return min;
		}

		private int GetDarkestB(Bitmap b)
		{
			int min = 255;
			for (int x = 0; x < b.Width; x++)
			{
				for (int y = 0; y < b.Height; y++)
				{
					if (b.GetPixel(x, y).B < min)
					{
						min = b.GetPixel(x, y).B;
					}
				}
			}
			return min;
		}
		/// <summary>
		/// Determines the average pixel intensity.
		/// </summary>
		public int GetAverageIntensity()
		{
			// Sums all three channels, so the result ranges over 0..765 rather than 0..255; one
			// white and one black pixel give 765 / 2 = 382.
			long intensity = 0;
			int count = this.bitmap.Width * this.bitmap.Height;
			for (int x = 0; x < this.bitmap.Width; x++)
			{
				for (int y = 0; y < this.bitmap.Height; y++)
				{
					intensity += this.bitmap.GetPixel(x, y).R;
					intensity += this.bitmap.GetPixel(x, y).G;
					intensity += this.bitmap.GetPixel(x, y).B;
				}
			}
			return (int)(intensity / count);
		}

	}
}
