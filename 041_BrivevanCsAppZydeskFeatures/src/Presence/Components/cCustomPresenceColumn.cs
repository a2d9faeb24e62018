using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using User = Brivevan.Cs.Mod.User.User;
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

    /// <summary>
    /// Zydesk component for the Custom Presence column of the main Gant.
    /// </summary>
    public class cCustomPresenceColumn: FeatureComponent<CustomPresenceColumn>, ICollectionProvider
    {
        /// <summary>
        /// The gantt reference.
        /// </summary>
        private IGant<User> gantt;

        /// <summary>
        /// The identification string used in log entries.
        /// </summary>
        private const String logId = "CustomPresenceColumn";

        /// <summary>
        /// Initializes a new object of the <see cref="cCustomPresenceColumn"/> class.
        /// </summary>
        public cCustomPresenceColumn(): base(FeatureLicense.Time)
        {
            // Each dependency named here becomes available through GetArgument in Init, so every
            // type fetched there must be required in this constructor.
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireBackendComponent<Mod.User.UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
        }

        /// <summary>
        /// Initializes the class data.
        /// </summary>
        /// <param name="data">will hold a default instance of the class</param>
        protected override void Init(out CustomPresenceColumn data)
        {
            ConfReader conf = GetArgument<ConfReader>();

            // Get status item images
            Dictionary<String, Image> images = GetStatusImages(conf);

            // Create provider
            GateKeeperPresenceManager manager = GetArgument<GateKeeperPresenceManager>();
            // The provider is created with the own user's Dn, so OwnUser must already be resolved
            // when this component initializes.
            GateKeeperPresenceProvider<Custom> sp = new GateKeeperPresenceProvider<Custom>(manager, StatusType.Custom, this, GetArgument<Mod.User.UserBaseProvider>().OwnUser.Dn);
            
            // Check custom status icons.
            if (images.Count == 0)
            {
                // A missing icon set is logged but does not stop the column; the painter simply
                // receives an empty dictionary.
                Log.LogWarningMiddleLevel(logId, "No status icons for custom status!");
            }
            
            // Create painter.
            CustomPresenceColumnPainter cp = new CustomPresenceColumnPainter(images);

            // Create Custom presence status column.
            data = new CustomPresenceColumn(sp, cp, "Custom");

            // Fetch the gantt reference.
            gantt = GetArgument<IGant<User>>();

            //  Do/reset the timer-based updates.
            gantt.Grid.InvalidatedFromTimer += new EventHandler(Grid_InvalidatedFromTimer);
        }

        /// <summary>
        /// Fish out one icon for each custom user status.
        /// </summary>
        /// <param name="conf">Configuration reader</param>
        /// <returns>Images, indexed by name. If any error occur the Dictionary might be empty.</returns>
        private Dictionary<String, Image> GetStatusImages(ConfReader conf)
        {
            // The returned entries include the section itself, which is why the loop below skips
            // the entry named "customPresence".
            ConfReader.SectionValue[] customPresenceConfig = conf.GetSectionValues("customPresence", false, true);

            // The capacity is an upper bound only, because the header entry and any undecodable
            // images are never added.
            Dictionary<String, Image> images = new Dictionary<String, Image>(customPresenceConfig.Length);

            foreach (ConfReader.SectionValue section in customPresenceConfig)
            {
                // This skips the parent section entry so that only its child entries are treated
                // as status images.
                if (section.Section == "customPresence")
                {
                    continue;
                }

                // One bad image only loses its own icon; the rest of the entries are still
                // decoded.
                try
                {
                    byte[] imageBytes = Convert.FromBase64String(section.Value);
                    MemoryStream ms = new MemoryStream(imageBytes);
                    // The decoded image is copied into a new Bitmap. A GDI+ image read from a
                    // stream needs that stream for its whole lifetime, and the copy does not.
                    Bitmap image = new Bitmap(Image.FromStream(ms));
                    // The indexer assignment means a duplicate section name keeps the last image
                    // instead of throwing.
                    images[section.Section] = image;
                }
                catch (Exception e)
                {
                    Log.LogExceptionMiddleLevel(logId, "Cannot decode custom presence image.", e);
                }
            }

            return images;
        }

        /// <summary>
        /// Invoked when the main grid reads timer-based updates.
        /// </summary>
        /// <param name="sender">Event sender. Likely the grid</param>
        /// <param name="e">Event arguments</param>
        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, String.Format("Grid_InvalidatedFromTimer"));
            }

            // Only subscribers are told that the displayed collection changed; the
            // null-conditional call does nothing when nobody listens.
            CollectionUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// Get the users displayed.
        /// </summary>
        /// <returns>the collection provided</returns>
        public IEnumerable<User> GetCurrentCollection()
        {
            // This returns the grid's live view rather than a snapshot, so it reflects whatever
            // the gantt currently displays.
            return gantt.CurrentView;
        }

        /// <summary>
        /// Occurs whenever the collection is updated.
        /// </summary>
        public event EventHandler CollectionUpdated;
    }
}
