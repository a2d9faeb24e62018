using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using StateMachine.StateMachineHelpers;

namespace StateMachine.RegulatorHelpers
{
    /// <summary>
    /// Keeps one current target among several target setters: when a setter picks a target, the
    /// other setters clear theirs and every listener is told.
    /// </summary>
    public abstract class TargetManager
    {
        /// <summary>
        /// Identifier to use when logging with the Log functions in Brivevan.Cs.Lib
        /// </summary>
        public abstract string LogId { get; }

        private readonly object sync = new object();
        private readonly List<ITargetSetter> setters = new List<ITargetSetter>();
        private readonly List<TargetChangedDelegate> listeners = new List<TargetChangedDelegate>();

        public Target Current { get; private set; }

        protected TargetManager()
        {
        }

        public void RegisterTargetSetter(ITargetSetter setter)
        {
            lock (sync)
            {
                if (setters.Contains(setter))
                    return;
                setters.Add(setter);
            }
            setter.TargetSet += OnTargetSet;
        }

        public void RegisterListner(TargetChangedDelegate listener)
        {
            lock (sync)
                listeners.Add(listener);
        }

        /// <summary>
        /// Clears the targets of every setter and tells the listeners that sender left no target.
        /// </summary>
        public void ClearTargets(ITargetSetter sender)
        {
            foreach (ITargetSetter setter in Setters())
                setter.ClearTarget();
            Notify(sender, null);
        }

        private void OnTargetSet(ITargetSetter sender, Target target)
        {
            if (Log.EnableExtendedLog)
                Log.LogOkLowLevel(LogId, $"Target set by {sender?.TargetSetterId}: {target?.Type} {target}");
            foreach (ITargetSetter setter in Setters())
                if (setter != sender)
                    setter.ClearTarget();
            Notify(sender, target);
        }

        private void Notify(ITargetSetter sender, Target target)
        {
            TargetChangedDelegate[] current;
            lock (sync)
            {
                Current = target;
                current = listeners.ToArray();
            }
            foreach (TargetChangedDelegate listener in current)
                listener(sender, target);
        }

        private ITargetSetter[] Setters()
        {
            lock (sync)
                return setters.ToArray();
        }
    }
}
