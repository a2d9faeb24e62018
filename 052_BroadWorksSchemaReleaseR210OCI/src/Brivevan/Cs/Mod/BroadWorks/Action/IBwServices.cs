/*
 * Declares the base contract: a per-user lookup returning a dictionary from string keys to string
 * values.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwServices
    {
        Dictionary<string, string> GetServices(string userId);
    }
}
