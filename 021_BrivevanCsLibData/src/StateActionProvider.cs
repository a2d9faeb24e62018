/*
 * Keeps one static map from action to description for each pair of type arguments, so each closed
 * generic type has its own map and default; lookups treat a stored default description as absent.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
    public static class StateActionProvider<TAction,TStateDesc>
    {
        private static TStateDesc defaultdesc= default(TStateDesc);
        private static Dictionary<TAction, TStateDesc> _stateactiondesc=new Dictionary<TAction, TStateDesc>();
        public static void SetDefaultStateDesc(TStateDesc defaultdesc)
        {
            StateActionProvider<TAction, TStateDesc>.defaultdesc = defaultdesc;
        }
        public static void SetStateActionDescription(TAction action, TStateDesc desc)
        {
            _stateactiondesc[action] = desc;
        }
        public static bool GetStateActionDescription(TAction action, out TStateDesc desc)
        {
           // Returns true only when the action was registered and its description differs from the
           // current default; desc still carries the stored value when that comparison fails.
           return _stateactiondesc.TryGetValue(action,out desc) && !desc.Equals(defaultdesc);
        }
    }
}
