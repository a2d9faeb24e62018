/*
 * Applies the selected skin and text scale. Init creates the skin provider and logs its error
 * messages. It runs LoadSkin when the controller raises BeforeApplicationRun and again whenever
 * the skin settings report a change. LoadSkin tries the configured skin file, then a default file,
 * and logs which one was read.
 */
using System;
using System.IO;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins.Config;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Skins.Components
{
    using File = System.IO.File;
    public class cSkinProvider : FeatureComponent<SkinProvider>
    {
        SkinConfig skinconfig;
        /// <summary>
        /// Shared log source tag for every message written here.
        /// </summary>
        static string logId = "SkinProvider";
        public cSkinProvider()
        {
            RequireFeatureComponent<Config.SkinConfig, cSkinConfig>();
            RequirePreComponent<Controller.Controller, cController>();
        }

        protected override void Init(out SkinProvider data)
        {
            skinconfig = GetArgument<SkinConfig>();
            data = new SkinProvider();
            data.ErrorMessage += new SkinProvider<SkinIdentifiers>.MessageEventHandler(data_ErrorMessage);
            GetArgument<Controller.Controller>().BeforeApplicationRun += new EventHandler(cSkinProvider_BeforeApplicationRun);
            skinconfig.SelectedSkinChanged += new EventHandler(skinconfig_SelectedSkinChanged);
            
        }

        void cSkinProvider_BeforeApplicationRun(object sender, EventArgs e)
        {
            LoadSkin();
        }
        
        void skinconfig_SelectedSkinChanged(object sender, EventArgs e)
        {
            LoadSkin();
        }

        void LoadSkin()
        {
            // TextScale is at least 100 and is truncated by the int cast, so 150.5 becomes 150.
            TData.PercentScale = (int)skinconfig.TextScale;
            // A relative path, which File.Exists resolves against the current directory rather
            // than the SkinPath folder that ActiveSkin uses.
            string standardSkin = "Skins/Default.txt";

            // ActiveSkin is SkinPath plus the chosen file name. With no name chosen it is only the
            // folder, which File.Exists reports as absent.
            if (File.Exists(skinconfig.ActiveSkin))
            {
                TData.ReadSkin(skinconfig.ActiveSkin);
                Log.LogOkMiddleLevel(logId, String.Format("Skin read {0} (from config)", skinconfig.ActiveSkin));
            }
            else if (File.Exists(standardSkin))
            {
                TData.ReadSkin(standardSkin);
                Log.LogWarningMiddleLevel(logId, String.Format("Skin read {0} (as default)", standardSkin));
            }
            else
            {
                Log.LogErrorMiddleLevel(logId, String.Format("No skin read!"));
            }
        }

        void data_ErrorMessage(object sender, SkinProvider<SkinIdentifiers>.MessageEventArgs e)
        {
            Log.LogErrorMiddleLevel(logId, String.Format("Skin error, {0}", e.Message));
        }
    }
}
