// Stand-in for the Kuando Busylight SDK (namespace Busylight), as used by 013 KuandoBusylight. It
// answers as a machine with no Busylight attached: the device list is empty, so light and jingle
// requests reach no device.
namespace Busylight
{
    public enum BusylightColor { Off, Blue, Green, Red, Yellow }

    public enum BusylightJingleClip { }

    public enum BusylightVolume { }

    public interface IBusylightDevice
    {
        string ProductID { get; }
        string USBID { get; }
        string FirmwareRelease { get; }
    }

    public delegate void BusylightChangedHandler();

    public class SDK
    {
        /// <summary>Raised when a light is attached or removed; none is, here.</summary>
        public event BusylightChangedHandler OnBusylightChanged;

        public string Version
        {
            get { return typeof(SDK).Assembly.GetName().Version.ToString(); }
        }

        public bool IsLightSupported
        {
            get { return false; }
        }

        public bool IsJingleClipSupported
        {
            get { return false; }
        }

        public IBusylightDevice[] GetAttachedBusylightDeviceList()
        {
            return new IBusylightDevice[0];
        }

        public void Light(BusylightColor color)
        {
        }

        public void Light(byte red, byte green, byte blue)
        {
        }

        public void Jingle(BusylightColor color, BusylightJingleClip clip, BusylightVolume volume)
        {
        }

        public void Terminate()
        {
        }
    }
}
