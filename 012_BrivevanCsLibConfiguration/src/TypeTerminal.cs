/*
 * Gives settings a typed value and three storage routes. Terminal's Load and Save pass an owner
 * and auth level to LoadValue and SaveValue, which ValueTerminal turns into its own typed Load and
 * Save; a failed load goes through HandleLoadError and the result is assigned to Value, raising
 * ValueChanged. TypeTerminal stores through a typed handler with or without a config id,
 * StringConvertibleTerminal through a string handler under a config id.
 */
using System;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Value-holding terminal base: a value that failed to load goes through HandleLoadError
    /// before it is set.
    /// </summary>
    public abstract class ValueTerminal<T, U> : Terminal<U>
    {
        private T value;

        protected ValueTerminal(U endpointId)
            : base(endpointId)
        {
        }

        public T Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // Raised on every set, even with an equal value, including the set each load
                // makes.
                OnValueChanged(EventArgs.Empty);
            }
        }

        protected abstract bool Load(string ownerId, int authlevel, out T value);
        protected abstract void Save(string ownerId, int authlevel, T value, bool authLevelChanged);

        /// <summary>
        /// By default keeps whatever Load left in the out value; subclasses can put a fallback
        /// there.
        /// </summary>
        protected virtual void HandleLoadError(ref T value)
        {
        }

        protected override void LoadValue(string ownerId, int authlevel)
        {
            T loaded;
            if (!Load(ownerId, authlevel, out loaded))
                HandleLoadError(ref loaded);
            // Set even after a failed load, so a failure replaces the current value with what Load
            // and HandleLoadError produced.
            Value = loaded;
        }

        protected override void SaveValue(string ownerId, int authlevel, bool authLevelChanged)
        {
            // Saves the current Value whether or not it changed since the load.
            Save(ownerId, authlevel, Value, authLevelChanged);
        }
    }

    /// <summary>A setting stored whole under its endpoint.</summary>
    public class TypeTerminal<T, U> : ValueTerminal<T, U>
    {
        private readonly IConfigEntryHandler<T> confighandler;

        public TypeTerminal(U endpointId, IConfigEntryHandler<T> confighandler)
            : base(endpointId)
        {
            this.confighandler = confighandler;
        }

        protected override bool Load(string ownerId, int authlevel, out T value)
        {
            return confighandler.Load(ownerId, authlevel, out value);
        }

        protected override void Save(string ownerId, int authlevel, T value, bool authLevelChanged)
        {
            confighandler.Save(ownerId, authlevel, value, authLevelChanged);
        }
    }

    /// <summary>A setting stored under its config id.</summary>
    public class TypeTerminal<T, U, V> : ValueTerminal<T, U>
    {
        private readonly V configId;
        private readonly IConfigEntryHandler<T, V> confighandler;

        public TypeTerminal(U endpointId, V configId, IConfigEntryHandler<T, V> confighandler)
            : base(endpointId)
        {
            this.configId = configId;
            this.confighandler = confighandler;
        }

        public V ConfigId
        {
            get { return configId; }
        }

        protected override bool Load(string ownerId, int authlevel, out T value)
        {
            return confighandler.Load(ownerId, authlevel, configId, out value);
        }

        protected override void Save(string ownerId, int authlevel, T value, bool authLevelChanged)
        {
            confighandler.Save(ownerId, authlevel, configId, value, authLevelChanged);
        }
    }

    /// <summary>
    /// A setting stored as text under its config id; ToString and FromString convert the value.
    /// </summary>
    public abstract class StringConvertibleTerminal<T, U, V> : ValueTerminal<T, U>
    {
        private readonly V configId;
        private readonly IConfigEntryHandler<string, V> confighandler;

        protected StringConvertibleTerminal(U endpointId, V configId, IConfigEntryHandler<string, V> confighandler)
            : base(endpointId)
        {
            this.configId = configId;
            this.confighandler = confighandler;
        }

        public V ConfigId
        {
            get { return configId; }
        }

        /// <summary>
        /// Conversion hooks for the stored text; this ToString takes the value and is separate from
        /// object.ToString.
        /// </summary>
        protected abstract string ToString(T t);
        protected abstract T FromString(string s);

        /// <summary>
        /// A setting that isn't stored reads as FromString of what the handler gives back (the
        /// terminals parse an empty or null text to their default), then HandleLoadError.
        /// </summary>
        protected override bool Load(string ownerId, int authlevel, out T value)
        {
            string s;
            bool loaded = confighandler.Load(ownerId, authlevel, configId, out s);
            // FromString runs even when nothing was found, so it must accept whatever text the
            // handler returns then; loaded is passed on so HandleLoadError can still run.
            value = FromString(s);
            return loaded;
        }

        protected override void Save(string ownerId, int authlevel, T value, bool authLevelChanged)
        {
            // Only the text form is stored, so ToString and FromString must round-trip the value.
            confighandler.Save(ownerId, authlevel, configId, ToString(value), authLevelChanged);
        }
    }
}
