/*
 * Resolves phone numbers to user call information for call ID lookups under the Operator license.
 * Init builds a UserNumberProvider and registers it with the CallIDProvider as the cti_cache
 * source. It registers this component as the preCache source, which answers from an in-memory
 * UserCallInfoMap. That map is loaded on a thread-pool thread at start and reloaded whenever the
 * user base changes. Numbers on both paths are formatted with the database phone formatter, and
 * result phone types are turned into localized labels through BeforeResultCallback.
 */
using System;
using System.Web.UI;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.ID.Components;
using Brivevan.Cs.App.Zydesk.Features.ID.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.User;
using System.Threading;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using Config = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config;
    public class cUserNumberProvider:FeatureComponent<Brivevan.Cs.Mod.User.UserNumberProvider>,
        Brivevan.Cs.Lib.Data.IDataProvider<Brivevan.Cs.Mod.ID.RequestKey, Brivevan.Cs.Mod.ID.CallInformation>

    {
        private Brivevan.Cs.Mod.User.UserProvider userprovider;
        private Config numberconfig;
        private LanguageConfig language;
        /// <summary>
        /// Stays null until the first background load finishes, and RequestInformation reports no
        /// result meanwhile. Each load replaces the whole reference rather than changing an
        /// existing map.
        /// </summary>
        private UserCallInfoMap userinfomap=null;
        private IConfig config;

        public cUserNumberProvider()
            :base(new FeatureLicense[]{FeatureLicense.Operator})
        {
            
            this.RequireBackendComponent<UserProvider, cZUserProvider>();
            this.RequireFeatureComponent<CallIDProvider, cIDProvider>();
            this.RequireFeatureComponent<IDConfig, cIDConfig>();
            this.RequireFeatureComponent<Config, cConfig>();
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out Brivevan.Cs.Mod.User.UserNumberProvider data)
        {
            userprovider = this.GetArgument<UserProvider>();
            numberconfig = this.GetArgument<Config>();
            language = this.GetArgument<LanguageConfig>();
            config = this.GetArgument<IDConfig>();
           
            data = new Brivevan.Cs.Mod.User.UserNumberProvider(userprovider,config);
            // Every StripNumber request from the provider is answered by data_StripNumber with the
            // database phone formatter.
            data.StripNumber+=new Brivevan.Cs.Mod.User.UserNumberProvider.StripNumberEventHandler(data_StripNumber);

            CallIDProvider p = this.GetArgument<CallIDProvider>();
            p.AddProvider(ProviderID.cti_cache, data);
            p.AddProvider(ProviderID.preCache, this);
            p.BeforeResultCallback+=new DataProvider<ProviderID,RequestKey,Brivevan.Cs.Mod.ID.CallInformation>.ResultHandler(idprovider_BeforeResultCallback);
            // The load is only queued, so Init returns before the map exists.
            BeginLoadMap();
            // Each UsersChanged queues a fresh load. Overlapping loads each assign the field, so
            // whichever finishes last supplies the map.
            GetArgument<UserBaseProvider>().UsersChanged += cUserNumberProvider_UsersChanged;
        }

        void cUserNumberProvider_UsersChanged(object sender, EventArgs e)
        {
            BeginLoadMap();
        }

        void BeginLoadMap()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(Brivevan.Cs.Lib.Data.WorkerWrapper.PrepareWaitCallBack(LoadMap));
        }

        void LoadMap(object state)
        {
            System.Console.WriteLine("LoadMap");
            // With the internal database disabled, an empty map is stored instead of null, so
            // lookups still run and simply find nothing.
            if (config.InternalDBEnabled)
            {
                using (Log.MeasureDuration("UserCallInfoMap", "Total work"))
                {
                    userinfomap = userprovider.GetAllCallinformation();
                }
            }
            else
            {
                userinfomap = new UserCallInfoMap();
            }
            
        }


        private void data_StripNumber(object sender, Brivevan.Cs.Mod.User.UserNumberProvider.StripNumberEventArgs e)
        {
            string number = numberconfig.PhonenumberDBFormatter. FormatString(e.Number);
            e.Number = number;
        }


        /// <summary>
        /// Only results that carry a phone type are touched, and their type is replaced by whatever
        /// SolvePhoneType returns.
        /// </summary>
        private void idprovider_BeforeResultCallback(object sender, Brivevan.Cs.Lib.Data.DataProvider<ProviderID,RequestKey,CallInformation>.ResultEventArgs e)
        {
            if (e.Result.HasPhoneType)
            {
             e.Result.UpdateNumbertype(SolvePhoneType(e.Result.PhoneType));               
            }
        }

      /// <summary>
      /// Maps a phone type to its localized label, and an empty or null input gives "". A value
      /// that exactly equals the localized home, mobile or office label is returned unchanged.
      /// Otherwise the key is lowercased and trimmed, so " Mobile_PhoneNumber " becomes
      /// "mobile_phonenumber" and returns the localized mobile label. Anything else yields "".
      /// </summary>
      string SolvePhoneType(string s)
        {
            if (string.IsNullOrEmpty(s))
            { return ""; }
            if (s == language.EntryString(LanguageIdentifiers.operator_phonetype_home) ||
                s == language.EntryString(LanguageIdentifiers.operator_phonetype_mobile)||
                s== language.EntryString(LanguageIdentifiers.operator_phonetype_office))
            {
                return s;
            }
            switch (s.ToLower().Trim())
            {
                case "home_phonenumber": return language.EntryString (LanguageIdentifiers.operator_phonetype_home);
                case "mobile_phonenumber": return language.EntryString(LanguageIdentifiers.operator_phonetype_mobile);
                case "office_phonenumber": return language.EntryString(LanguageIdentifiers.operator_phonetype_office);
            }
            return "";
        }



        #region IDataProvider<RequestKey,CallInformation> Members

        bool IDataProvider<RequestKey, CallInformation>.RequestInformation(RequestKey data, out CallInformation result)
        {
            // An empty or null number is rejected before the map is consulted, returning Empty and
            // false.
            if (string.IsNullOrEmpty(data.Number))
            {
                Log.LogOkLowLevel("cUserNumberProvider", "RequestInformation (Pre-caching) Empty number. No result found!");
                result = CallInformation.Empty;
                return false;
            }
            if (userinfomap != null)
            {
                // Before lookup, the incoming number is formatted with the same
                // PhonenumberDBFormatter that data_StripNumber applies.
                string number = numberconfig.PhonenumberDBFormatter.FormatString(data.Number);
                bool succeeded = userinfomap.GetCallInfomation(number, out result);
                Log.LogOkLowLevel("cUserNumberProvider", string.Format("RequestInformation (Pre-caching) Number = {0}, formatted number = {1}. Result: Succeeded = {2}, Dn = {3}, Name = {4}", data.Number,number, succeeded, result.Dn, result.Name));
                return succeeded;
            }
            Log.LogOkLowLevel("cUserNumberProvider", "RequestInformation (Pre-caching) Number = " + data.Number + ". No result found!");
            result = CallInformation.Empty;
            return false;
        }

        /// <summary>
        /// Reports the same InternalDBEnabled flag that decides in LoadMap whether the map is
        /// filled from the database.
        /// </summary>
        bool IDataProvider<RequestKey, CallInformation>.Enabled
        {
            get
            {
                return config.InternalDBEnabled;
            }
        }
        #endregion
    }
}
