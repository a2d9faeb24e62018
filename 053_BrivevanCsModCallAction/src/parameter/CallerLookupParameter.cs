/*
 * Defines parameter identifiers keyed by their text and a registry for them. ParameterID bases
 * hashing and equality on its id text, and ParameterMap stores IDs by that text, refusing a second
 * ID with the same text. GlobalParameterMap exposes one shared static instance. Subclasses of
 * ParameterInjector fill parameters, and AddParameterMap registers them into a map.
 */
namespace Brivevan.Cs.Mod.CallAction.parameter
{
    using System;
    using System.Collections.Generic;

    public class ParameterID
    {
        private string id_;

        public ParameterID(string id)
        {
            this.id_ = id;
        }

        public string ID
        {
            get { return id_; }
        }

        override public string ToString()
        {
            return id_;
        }

        public override int GetHashCode()
        {
            return id_.GetHashCode();
        }

        /// <summary>
        /// Compares id_ with the id of another ParameterID, or else with obj itself, so this is
        /// also true for a string with the same text.
        /// </summary>
        public override bool Equals(Object obj)
        {
            ParameterID other = obj as ParameterID;
            return other != null ? id_.Equals(other.id_) : id_.Equals(obj);
        }
    }

    public abstract class ParameterMap
    {
        Dictionary<string, ParameterID> parameterMap_ = new Dictionary<string, ParameterID>();

        public void Add(ParameterID parameterId)
        {
            this[parameterId.ID] = parameterId;
        }

        public ParameterID this[string key]
        {
            get
            {
                // Throws KeyNotFoundException for an unregistered key.
                return parameterMap_[key];
            }
            set
            {
                // Registration is write-once: a second value for the same key throws instead of
                // replacing the first.
                if (parameterMap_.ContainsKey(key))
                {
                    throw new System.Exception("Global parameter map already contains a parameter with id \"" + key + "\".");
                }
                parameterMap_[key] = value;
            }
        }

        public Dictionary<string, ParameterID>.Enumerator GetEnumerator()
        {
            return parameterMap_.GetEnumerator();
        }
    }

    public class GlobalParameterMap : ParameterMap
    {
        /// <summary>
        /// Created by the static initializer, so every caller of Data shares this one map.
        /// </summary>
        static GlobalParameterMap singleton_ = new GlobalParameterMap();
        static public GlobalParameterMap Data
        {
            get
            {
                return singleton_;
            }
        }
    }

    public abstract class ParameterInjector
    {
        protected ParameterID[] parameters;

        public void AddParameterMap(ParameterMap parameterMap)
        {
            // With parameters unset nothing is registered. An id that is already registered makes
            // Add throw and stops the loop, leaving the earlier ids registered.
            if (parameters == null)
            {
                return;
            }

            int count = parameters.Length;
            for (int i = 0; i < count; ++i)
            {
                parameterMap.Add(parameters[i]);
            }
        }
    }
}
