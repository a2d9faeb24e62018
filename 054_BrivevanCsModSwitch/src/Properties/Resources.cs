using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Brivevan.Cs.Mod.Switch.Properties
{
    /// <summary>
    /// The part's images, read from Resources.resx (blank placeholders: the art is missing).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Created on first use of ResourceManager and kept for the life of the program.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            // The base name must match the manifest name of the embedded Resources.resx, or every
            // lookup throws MissingManifestResourceException. Creation is not locked, so two
            // threads may each create a manager, and either one serves.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Brivevan.Cs.Mod.Switch.Properties.Resources", typeof(Resources).Assembly)); }
        }

        /// <summary>
        /// Null means lookups use the current UI culture. Set it to read the images of another
        /// culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// A name missing from the resources gives null. An entry that is not a Bitmap makes the
        /// cast throw InvalidCastException.
        /// </summary>
        private static Bitmap Image(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap ContactCenter_Answer_disabled { get { return Image("ContactCenter_Answer_disabled"); } }
        internal static Bitmap ContactCenter_Answer_enabled { get { return Image("ContactCenter_Answer_enabled"); } }
        internal static Bitmap ContactCenter_Dial_callback_disabled { get { return Image("ContactCenter_Dial_callback_disabled"); } }
        internal static Bitmap ContactCenter_Dial_callback_enabled { get { return Image("ContactCenter_Dial_callback_enabled"); } }
        internal static Bitmap ContactCenter_Dial_disabled { get { return Image("ContactCenter_Dial_disabled"); } }
        internal static Bitmap ContactCenter_Dial_enabled { get { return Image("ContactCenter_Dial_enabled"); } }
        internal static Bitmap ContactCenter_End_disabled { get { return Image("ContactCenter_End_disabled"); } }
        internal static Bitmap ContactCenter_End_enabled { get { return Image("ContactCenter_End_enabled"); } }
        internal static Bitmap ContactCenter_Hold_enabled { get { return Image("ContactCenter_Hold_enabled"); } }
        internal static Bitmap ContactCenter_Play_message_disabled { get { return Image("ContactCenter_Play_message_disabled"); } }
        internal static Bitmap ContactCenter_Play_message_enabled { get { return Image("ContactCenter_Play_message_enabled"); } }
        internal static Bitmap ContactCenter_Transfer_disabled { get { return Image("ContactCenter_Transfer_disabled"); } }
        internal static Bitmap ContactCenter_Transfer_enabled { get { return Image("ContactCenter_Transfer_enabled"); } }
        internal static Bitmap NewsTickerCollapse { get { return Image("NewsTickerCollapse"); } }
        internal static Bitmap NewsTickerExpand { get { return Image("NewsTickerExpand"); } }
        internal static Bitmap Open_Line_changing_state { get { return Image("Open_Line_changing_state"); } }
        internal static Bitmap Open_Line_connected { get { return Image("Open_Line_connected"); } }
        internal static Bitmap Open_Line_not_established { get { return Image("Open_Line_not_established"); } }
        internal static Bitmap Open_Line_off { get { return Image("Open_Line_off"); } }
        internal static Bitmap aggregated_available { get { return Image("aggregated_available"); } }
        internal static Bitmap aggregated_away { get { return Image("aggregated_away"); } }
        internal static Bitmap aggregated_busy { get { return Image("aggregated_busy"); } }
        internal static Bitmap aggregated_offline { get { return Image("aggregated_offline"); } }
        internal static Bitmap dial_icon { get { return Image("dial_icon"); } }
        internal static Bitmap numpad_disabled { get { return Image("numpad_disabled"); } }
        internal static Bitmap numpad_enabled { get { return Image("numpad_enabled"); } }
        internal static Bitmap switch_caller_number { get { return Image("switch_caller_number"); } }
        internal static Bitmap switch_company { get { return Image("switch_company"); } }
        internal static Bitmap switch_note { get { return Image("switch_note"); } }
        internal static Bitmap switch_original_to { get { return Image("switch_original_to"); } }
        internal static Bitmap switch_queue { get { return Image("switch_queue"); } }
        /// <summary>
        /// Read directly instead of through Image, because this entry is cast to Icon and the
        /// Bitmap cast would throw.
        /// </summary>
        internal static Icon zydeskicon { get { return (Icon)ResourceManager.GetObject("zydeskicon", Culture); } }
    }
}
