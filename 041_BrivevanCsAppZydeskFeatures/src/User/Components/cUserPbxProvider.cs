/*
 * Decides which PBX and phone type the user works with and wraps them in a UserPbxProvider. An
 * explicit PBX from the ini data is used as it is, with the phone type mapped from it. For
 * Pbx.Auto, the own user's phone type selects the PBX; if that gives ZPieNet or Unknown, the
 * first-priority phone type from the user directory configuration is used instead. The two static
 * switch mappings are not inverses of each other.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Ini.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    public class cUserPbxProvider : BackendComponent<UserPbxProvider>
    {
        public cUserPbxProvider()
        {
            RequirePreComponent<IniData, cIniData>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<ConfReader, cConfReader>();
        }

        protected override void Init(out UserPbxProvider data)
        {
            Pbx pbx = GetArgument<IniData>().Pbx;
            // This mapped type is kept only for a PBX other than Auto; the Auto branch overwrites
            // it.
            PhoneType type = PhoneTypeFromPbx(pbx);

            if (pbx == Pbx.Auto)
            {
                type = GetArgument<UserBaseProvider>().OwnUser.PhoneType;
                pbx = PbxFromPhoneType(type);
                // For example, an own user with PhoneType.BroadWorks maps to Pbx.Broadworks and is
                // kept, while a type with no case in PbxFromPhoneType maps to ZPieNet and triggers
                // the configuration fallback.
                if (pbx == Pbx.ZPieNet || pbx == Pbx.Unknown)
                {
                    Log.LogOkTopLevel("pbxProvider", "PBX resolved to " + pbx.ToString() + ", setting from priority phone type");
                    ConfSection<UserDirectory> userdirconf = Extension.GetUserDirecforyConfig(GetArgument<ConfReader>());
                    // The fallback result is not checked again, so it can still resolve to ZPieNet
                    // or Unknown.
                    type = userdirconf.AsEnum<PhoneType>()[UserDirectory.firstPriorityPhoneType];
                    pbx = PbxFromPhoneType(type);
                }
                Log.LogOkTopLevel("pbxProvider", "PBX solved to " + pbx.ToString() + " from " + type.ToString());
            }
            else
            {
                Log.LogOkTopLevel("pbxProvider", "PBX solved to " + pbx.ToString() + " from ini file");
            }
            data = new UserPbxProvider(pbx, type);
        }

        private static Pbx PbxFromPhoneType(PhoneType phoneType)
        {
            switch (phoneType)
            {
                case PhoneType.YeaIp20:
                case PhoneType.YeaIpConnect:
                case PhoneType.SIP20FritzBos:
                    return Pbx.Asterisk;
                case PhoneType.PBXwareLocal:
                    return Pbx.Xpbx;

                case PhoneType.Unknown:
                    return Pbx.Unknown;

                case PhoneType.BroadWorks:
                    return Pbx.Broadworks;
            }
            // Every phone type without its own case, ZPieNetUserRights included, falls back to
            // ZPieNet.
            return Pbx.ZPieNet;
        }

        private static PhoneType PhoneTypeFromPbx(Pbx pbx)
        {
            switch (pbx)
            {
                case Pbx.Xpbx:
                    return PhoneType.PBXwareLocal;

                case Pbx.Asterisk:
                    return PhoneType.YeaIpConnect;

                // Xpbx, BellecomNet and Auto all map to PBXwareLocal, so mapping back through
                // PbxFromPhoneType gives Xpbx for each of them.
                case Pbx.BellecomNet:
                    return PhoneType.PBXwareLocal;

                case Pbx.Unknown:
                    return PhoneType.Unknown;

                case Pbx.Broadworks:
                    return PhoneType.BroadWorks;

                case Pbx.Auto:
                    return PhoneType.PBXwareLocal;

                case Pbx.ZPieNet:
                    return PhoneType.ZPieNetUserRights;
            }
            return PhoneType.ZPieNetUserRights;
        }
    }
}
