/*
 * Gives the host the plugin's root components as a lazily evaluated sequence. The log entry is
 * written, and each of the ten softphone components is built, only when the caller starts
 * enumerating. They come out in a fixed order: sound, call recorder, controller, the three center
 * parts, the device manager, then three headset drivers. Enumerating again builds new instances
 * and logs again.
 */
using System.Collections;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.Mail;

using Brivevan.Cs.Plugins.OperatorSoftphone.Components;

namespace Brivevan.Cs.Plugins.Zydesk {
    /// <summary>
    /// This class contains information needed by main program for loading plugin.
    /// </summary>
public class Init {

    public static IEnumerable<RootComponent> GetComponents()
    {
        Log.LogOkLowLevel("RootComponent", "Loading Softphone components");
        yield return new cSoftphoneSound();
        yield return new cSoftPhoneCallRecorder();
        yield return new cSoftphoneController();
        yield return new cSoftphoneCenter();
        yield return new cSoftphoneCenterForm();
        yield return new cSoftphoneCenterView();
        yield return new cSoftphoneDevicesManager();
        yield return new cSoftphoneJabraDriver();
        yield return new cSoftphonePlantronicsDriver();
        yield return new cSoftphoneSennheiserDriver();
    }
}
}
