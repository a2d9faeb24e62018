/*
 * ResourceDictionary with a Skin property: setting Skin stores the given value, then loads the
 * default skin XAML as the dictionary's Source, whatever the value is.
 */
using System;
using System.Windows;

namespace Brivevan.Cs.Lib.WpfControls
{
    public class SkinResourceDictionary : ResourceDictionary
    {

        string skin = "skin";
        string defaultSkin = "pack://application:,,,/Brivevan.Cs.Lib.WpfControls;component/Skins/DefaultSkin.xaml";
        string midnight = "pack://application:,,,/Brivevan.Cs.Lib.WpfControls;component/Skins/Midnight.xaml";
        string newTN = "pack://application:,,,/Brivevan.Cs.Lib.WpfControls;component/Skins/NewTN.xaml";

        public string Skin
        {
            get { return skin; }
            set { skin = value;
                Source = new Uri(defaultSkin); }
        }

    }
}
