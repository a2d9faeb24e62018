/*
 * Named string constants identifying target URI address sources, referenced by name instead of
 * repeating the literal keys. All are compile-time constants, so their values are embedded in
 * callers when compiled.
 */
namespace Brivevan.Cs.Lib.Data.Device
{
    public static class TargetUriIdentifiers
    {
        public const string ADDRESS_CP          = "ciscoPresence";
        public const string ADDRESS_CUX         = "ciscoUserProxy";
        public const string ADDRESS_CUCM        = "cucm.address";
        public const string ADDRESS_BROADWORKS  = "broadworks.presence";
        public const string ADDRESS_MOBILE      = "mobile.presencev2";
        public const string ADDRESS_SUX         = "office.presence";
        public const string ADDRESS_OCS         = "ocs.presence";
        public const string ADDRESS_NONE        = "";
    }
}
