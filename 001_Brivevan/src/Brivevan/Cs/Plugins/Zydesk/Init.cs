/*
 * Yields the two Sametime plugin components, the settings component and the presence grid column
 * component, after logging that they are being loaded.
 */
using System.Collections.Generic;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Plugins.Zydesk.Sametime.Components;

namespace Brivevan.Cs.Plugins.Zydesk
{
    class Init
    {
        public static IEnumerable<RootComponent> GetComponents()
        {
            Log.LogOkLowLevel("RootComponent", "Loading Sametime components");

            yield return new cSametimeConfig();
            yield return new cSametimeItemColumn();
        }
    }
}
