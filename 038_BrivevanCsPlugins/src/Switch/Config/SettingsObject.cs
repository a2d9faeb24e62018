/*
 * Wraps any value together with an ActiveCallInfoTypes tag. Identity is the tag alone: Equals and
 * GetHashCode ignore the wrapped data. Two wrappers of the same type with different data therefore
 * compare equal and collide as set members or dictionary keys.
 */
using System;
namespace Brivevan.Cs.Plugins.Switch.Config
{
    public class SettingsObject
    {
        object data;
        ActiveCallInfoTypes type;
        public ActiveCallInfoTypes Type { get => type; }

        public SettingsObject(object data, ActiveCallInfoTypes type)
        {
            this.data = data;
            this.type = type;
        }

        /// <summary>
        /// Tries a direct cast of the stored object. If the cast throws, it returns false and
        /// default(T); for example, a boxed int read as string gives false and null.
        /// </summary>
        public bool Cast<T>(out T casted)
        {
            try
            {
                casted = (T)data;
                return true;
            }
            catch
            {
                casted = default(T);
                return false;
            }
        }

        public override string ToString()
        {
            return data.ToString();
        }

        public override bool Equals(object obj)
        {
            // The exact type test means an instance of a derived class never compares equal.
            if (obj != null && obj.GetType().Equals(typeof(SettingsObject)))
            {
                SettingsObject c = obj as SettingsObject;
                return this.type.Equals(c.type);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.type.GetHashCode();
        }
    }

}
