/*
 * Contract for rewriting extension strings; SolveSiptrunkExtension may change both the device type
 * and the extension in place and outputs a siptrunk value.
 */
namespace Brivevan.Cs.Lib.Data.Device
{
    public interface ITargetFormatter
    {
        string SwitchStripExtension(string extension);
        string SwitchCCFormatExtension(string extension);
        string InternalNormalizationExtension(string extension);
        string PrepareDDELookup(string extension);
        void SolveSiptrunkExtension(ref TargetDeviceType devicetype, ref string extension, out string siptrunk);
    }
}
