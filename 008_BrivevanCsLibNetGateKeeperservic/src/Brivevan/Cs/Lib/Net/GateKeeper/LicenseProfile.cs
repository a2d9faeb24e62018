/*
 * License profiles numbered 0 to 10, with Unknown at 0 and so the default value.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper
{
    public enum LicenseProfile
    {
        Unknown = 0,
        Zyte = 1,
        Roomview = 2,
        ZyMobile = 3,
        Contact_Center = 4,
        Service_Center = 5,
        Switch = 6,
        Mobile_Agent = 7,
        Call_Action = 8,
        Operator = 9,
        Time = 10
    }
}
