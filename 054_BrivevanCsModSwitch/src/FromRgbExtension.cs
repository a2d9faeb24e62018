/*
 * XAML markup extension that turns red, green and blue byte values, given to the constructor or
 * set as properties, into a new opaque SolidColorBrush each time it is evaluated.
 */
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Markup;
using System;

namespace Brivevan.Cs.Mod.Switch
{    
    public class FromRgbExtension : MarkupExtension
    {
        public FromRgbExtension()
        {
        }
        public FromRgbExtension(byte r, byte g, byte b)
        {
            R = r;G = g;B = b;
        }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new SolidColorBrush(Color.FromRgb(R, G, B));
        }
    }
}
