/*
 * Exercises the device layer without hardware: a recording IDevice fake drives DeviceJabra40
 * through DevicesAdaptor, and the real drivers, the pjsipAudio singleton and NAudioManager are
 * checked against a machine with no headset, busylight or playback device. The last test pairs
 * DeviceHandler with a local HttpListener so that its pick command can be read back. The two sound
 * tests share pjsipAudio.Instance, so device choices set in one remain in effect for the other.
 * Each device test builds its own adaptor, and button presses reach the assertions only through
 * the adaptor's DeviceButtonPressed event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.NAudioManager;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Jabra40;
using Brivevan.Cs.Mod.Devices.Kuando;
using Brivevan.Cs.Mod.Devices.Plantronics;
using Brivevan.Cs.Mod.Smartphone;
using JabraSDK;
using NAudio.Wave;
using Sipek.Sip;
using Xunit;

namespace Zydesk.Tests
{
    public class DevicesTests
    {
        /// <summary>A headset as the Jabra SDK hands it to the driver; it records what is set.</summary>
        private class Headset : IDevice
        {
            /// <summary>
            /// Each setter appends its name and value, for example "Ringer True", so a test can
            /// check the last command the driver sent.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public string Name => "Jabra Evolve 40";
            public void Lock() => Calls.Add("Lock");
            public void Unlock() => Calls.Add("Unlock");
            public void SetHookState(bool offHook) => Calls.Add("Hook " + offHook);
            public void SetRinger(bool ringing) => Calls.Add("Ringer " + ringing);
            public void SetMicrophoneMuted(bool muted) => Calls.Add("Mute " + muted);
        }

        [Fact]
        public void HeadsetButtonsReachTheAdaptorWhileTheHeadsetIsLocked()
        {
            var adaptor = new DevicesAdaptor();
            var headset = new Headset();
            // The driver wraps the fake through its Device property, and the fake's Name is reused
            // so that both report the same headset.
            var jabra = new DeviceJabra40 { ID = Guid.NewGuid(), Name = headset.Name, Device = headset };
            var pressed = new List<string>();
            // Each event is flattened to "button value"; the assertions expect an off-hook press
            // to arrive as "Hook True" and a mute press as "Mute True".
            adaptor.DeviceButtonPressed += (d, e) => pressed.Add(e.DeviceButtonPressed + " " + e.DeviceButtonValue);
            adaptor.AddDevice(jabra);
            adaptor.LockDevice(jabra);
            // After AddDevice and LockDevice, the driver reports Idle.
            Assert.Equal(DeviceStatusEnum.Idle, jabra.Status);

            adaptor.StartRingingDevice(jabra, 1, "0701234567");
            Assert.Equal(DeviceStatusEnum.Ringing, jabra.Status);
            // Ringing is reported both in Status and as the last command recorded on the headset.
            Assert.Equal("Ringer True", headset.Calls.Last());
            Thread.Sleep(1500); // presses right after a state change are not passed on
            jabra.OnButtonEvent(headset, ButtonId.OffHook, false); // on-hook while ringing is dropped
            jabra.OnButtonEvent(headset, ButtonId.OffHook, true);
            jabra.OnButtonEvent(headset, ButtonId.Mute, true);
            Assert.Equal(new[] { "Hook True", "Mute True" }, pressed);
            // A mute press is passed to the adaptor and is also applied to the headset itself.
            Assert.Equal("Mute True", headset.Calls.Last());

            // After unlocking, presses no longer reach the adaptor, so the count stays at 2, and
            // the driver reports Unavailable.
            adaptor.UnlockDevice(jabra);
            jabra.OnButtonEvent(headset, ButtonId.Hold, true);
            Assert.Equal(2, pressed.Count);
            Assert.Equal(DeviceStatusEnum.Unavailable, jabra.Status);
        }

        [Fact]
        public void DriversFindNoHeadsetOrBusylightOnThisMachine()
        {
            var adaptor = new DevicesAdaptor();
            // Every driver is started as in normal use; the assertions rely on the machine having
            // no headset or busylight attached.
            var jabra = new JabraDriver40(adaptor, false);
            jabra.SetConfig(true);
            new PlantronicsDriver(adaptor).Connect();
            var light = new KuandoBusylight();
            light.SetBusylightColor(KuandoBusylight.BusyLigthColors.green);

            Assert.Empty(adaptor.Devices);
            Assert.False(light.BusylightDeviceConnected());
            // OnClose and Terminate run only after the asserts pass.
            jabra.OnClose();
            light.Terminate();
        }

        [Fact]
        public void SoundDeviceChoiceFallsBackToTheDefaults()
        {
            pjsipAudio audio = pjsipAudio.Instance;
            // InitializeAudio succeeds even though the playback list comes back empty.
            Assert.Equal(0, audio.InitializeAudio());
            List<string> playback;
            Assert.Equal(0, audio.GetPlaybackDeviceList(out playback));
            Assert.Empty(playback);
            // A name lookup gives a nonzero result when no device in the list matches it.
            Assert.NotEqual(0, audio.SetSoundDevices("Jabra EVOLVE 20"));

            audio.SetSoundDevices(-1, -1); // playback -1 is passed on as -2, the default
            int playbackIx, captureIx;
            Assert.Equal(0, audio.GetSoundDevices(out playbackIx, out captureIx));
            // Worked case: SetSoundDevices(-1, -1) is read back as playback -2 and capture -1, so
            // only the playback index is mapped.
            Assert.Equal(new[] { -2, -1 }, new[] { playbackIx, captureIx });
        }

        [Fact]
        public void PjsipDeviceNamesMatchHeadsetNamesByTheirWords()
        {
            pjsipAudio audio = pjsipAudio.Instance;
            // Names match on shared words regardless of case or of prefixes and brackets such as
            // "MME:" or "Microphone (...)". Extra words like "Stereo" or "Plantronics" on one side
            // still match, while an empty first name gives false.
            Assert.True(audio.IsSameDevice("MME: Headset (Jabra EVOLVE 20 MS)", "Jabra Evolve 20 MS Stereo"));
            Assert.True(audio.IsSameDevice("Microphone (BlackWire 5220)", "Plantronics Blackwire"));
            Assert.False(audio.IsSameDevice("Speakers (Realtek Audio)", "Jabra Evolve 20"));
            Assert.False(audio.IsSameDevice("", "Jabra"));
        }

        [Fact]
        public void RingtonePlayerWithoutASoundCardListsNothingAndStaysSilent()
        {
            var player = new NAudioManager();
            // With no sound card, GetDevices is empty. A description that matches nothing falls
            // back to device id 0 but is kept as the current description.
            Assert.Empty(player.GetDevices());
            player.SetPlaybackDeviceFromDescription("Speakers (USB Audio)", null);
            Assert.Equal(0, player.CurrentPlaybackDeviceId);
            Assert.Equal("Speakers (USB Audio)", player.CurrentPlaybackDeviceDescription);
            string wave = Path.Combine(Path.GetTempPath(), "zyring" + Guid.NewGuid().ToString("N") + ".wav");
            // Writes 1600 zero bytes, which is 800 16-bit mono samples at 8000 Hz, or 0.1 s of
            // silence.
            using (var writer = new WaveFileWriter(wave, new WaveFormat(8000, 16, 1)))
                writer.Write(new byte[1600], 0, 1600);
            player.SetWave(wave);
            player.PlayLooping(1000);
            // PlayLooping does not start playback without an output device, and Stop is still
            // called afterwards.
            Assert.False(player.IsPlaying);
            player.Stop();
            File.Delete(wave);
        }

        [Fact]
        public void SmartphoneCallIsShownAndPickedThroughTheGateKeeper()
        {
            // Binding port 0 lets the OS pick a free loopback port; the listener is stopped so
            // that HttpListener can take the port.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            var gateKeeper = new HttpListener();
            gateKeeper.Prefixes.Add("http://127.0.0.1:" + port + "/");
            gateKeeper.Start();
            string asked = null;
            // Captures the path and query of the first request only, then closes its response so
            // the client call can finish.
            var served = gateKeeper.GetContextAsync().ContinueWith(t =>
            {
                asked = t.Result.Request.Url.PathAndQuery;
                t.Result.Response.Close();
            });

            var handler = new DeviceHandler("anna@example.se", "1234", "http://127.0.0.1:" + port, new DevicesAdaptor());
            ITargetDeviceHandler phone = handler;
            int changes = 0;
            phone.CallsChanged += (s, e) => changes++;
            // An Alerting status becomes one call in state Ringing whose CallerNumber is taken
            // from remotenumber. This raises CallsChanged once.
            handler.handleEvent("<data><status>Alerting</status><remotenumber>0701234567</remotenumber></data>");
            DeviceCall call = Assert.Single(phone.Calls);
            Assert.Equal(DeviceState.Ringing, call.State);
            Assert.Equal("0701234567", call.CallerNumber);
            // Pick is expected to issue a request to /pick carrying the user name as a query
            // value.
            phone.Pick(call);
            Assert.True(served.Wait(5000));
            gateKeeper.Stop();
            Assert.Equal("/pick?user=anna@example.se", asked);

            // An idle status empties the call list and raises CallsChanged a second time, so
            // changes reaches 2.
            handler.handleEvent("<data><status>idle</status></data>");
            Assert.Empty(phone.Calls);
            Assert.Equal(2, changes);
        }
    }
}
