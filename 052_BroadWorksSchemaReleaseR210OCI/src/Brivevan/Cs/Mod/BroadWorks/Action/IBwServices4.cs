/*
 * Adds a personal assistant getter and setter to the chain, using the PersonalAssistant type in
 * both directions.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwServices4 : IBwServices3
    {
        PersonalAssistant GetPersonalAssistant(string userId);
        bool SetPersonalAssistant(string userId, PersonalAssistant personalAssistant);
    }
}
