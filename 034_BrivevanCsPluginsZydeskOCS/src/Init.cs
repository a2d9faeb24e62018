using System.Collections.Generic;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Plugins.Zydesk.OCS.Components;

namespace Brivevan.Cs.Plugins.Zydesk
{
    /// <summary>
    /// Entry point the host uses to discover this plug-in's components, in the order their
    /// requirements need: the settings page and the data provider before the column.
    /// </summary>
    class Init
    {
        public static IEnumerable<RootComponent> GetComponents()
        {
            Log.LogOkLowLevel("RootComponent", "Loading OCS components");

            yield return new cOcsConfig();
            yield return new cOcsDataprovider();
            yield return new cOcsItemColumn();
        }
    }
}
