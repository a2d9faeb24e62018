/*
 * Wraps any value with a DetailTypes tag. Equality and hashing come from the tag alone, and the
 * value is read back through a typed cast that does not throw.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    public class SettingsObject
    {
        private object data;
        private DetailTypes type;

        public DetailTypes Type
        {
            get
            {
                return type;
            }
        }

        public SettingsObject(object data, DetailTypes type)
        {
            this.data = data;
            this.type = type;
        }

        /// <summary>
        /// Any cast failure is swallowed. For a boxed int 5, Cast&lt;long&gt; fails because
        /// unboxing needs the exact type, so it gives false and 0.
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
            }

            casted = default(T);
            return false;
        }

        public override string ToString()
        {
            return data.ToString();
        }

        /// <summary>
        /// The data is ignored, and obj must be exactly SettingsObject, not a subclass.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType().Equals(typeof(SettingsObject)))
            {
                var settingsobject = obj as SettingsObject;
                return type.Equals(settingsobject.type);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return type.GetHashCode();
        }
    }
}
