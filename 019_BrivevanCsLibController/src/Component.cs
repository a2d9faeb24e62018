using System;
using Controller2 = Brivevan.Cs.Lib.Controller.Controller;

namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Represents a component, which is a class for preforming an action in the Zydesk application.
    /// A component does not have any graphical representation.
    /// <para>The controller expectes one datum, which is public, with the calculated information.</para>
    /// Inherit from <see cref="Component_i{T}"/> for components which has no requirements.
    /// Inherit from <see cref="Component_ii{T}"/> for components which has a requirement of a level 1 component etc.
    /// </summary>
    /// <typeparam name="T">The component data class that should hold the calculated data of the component.</typeparam>
    public abstract class Component<T> : RootComponent
    {
        /// <summary>
        /// Stays default(T) until Init runs. TData and Data both return it, so they read default(T)
        /// before init and after an abort.
        /// </summary>
        T data = default(T);
        System.Type typeofT = typeof(T);
        bool initaborted = false;
        bool initialized = false;
        int hashcode = 0;

        /// <summary>
        /// Performs the initialization of the component.
        /// </summary>
        /// <param name="data">Out parameter of the return data.</param>
        protected internal abstract void Init(out T data);

        /// <summary>
        /// Return correctly initialized object.
        /// Do not use in constructor.
        /// When used after init, it guarantees that the object is initialized.
        /// When used within init, you have to check for InitAborted and Initialized or IsAborted&lt;T> and GetArgument&lt;T> before using it.
        /// </summary>
        public T TData { get { return data; } }

        internal override object Data { get { return data; } }
        /// <summary>
        /// Override to return true to mark the component aborted without calling Init. Dependents
        /// then see it through IsAborted or GetArgument.
        /// </summary>
        protected virtual bool AbortInit { get { return false; } }
        /// <summary>Whether the component has aborted init or not.</summary>
        public override bool InitAborted { get { return initaborted; } }
        /// <summary>Whether the component has been initialized or not.</summary>
        public override bool Initialized { get { return initialized; } }

        /// <summary>Returns a hashcode based on T for fast comparison</summary>
        /// <returns>The hashcode for the component.</returns>
        public override int GetHashCode()
        {
            if (hashcode == 0)
            {
                // The hash comes from the full name of the data type T, not the component class.
                // Two components producing the same T therefore compare equal.
                hashcode = typeofT.FullName.GetHashCode();
            }

            return hashcode;
        }

        /// <summary>Compares hashcode</summary>
        public override bool Equals(object obj)
        {
            // Equality is hash equality of T's full name. AddComponent relies on this to replace
            // an earlier component that produces the same data type.
            return this.GetHashCode().Equals(obj.GetHashCode());
        }

        /// <summary>Casts to string using the FullName.</summary>
        public override string ToString()
        {
            return this.GetType().FullName;
        }

        /// <summary>
        /// Returns an empty array once every required type is mapped, whether Init succeeded,
        /// aborted or ran earlier. Otherwise it returns the types still missing.
        /// </summary>
        internal override System.Type[] TryInit()
        {
            if (CanInit)
            {
                if (!initialized)
                {
                    if (AbortInit)
                    {
                        initaborted = true;
                    }
                    else
                    {
                        Init(out data);

                        // A null result counts as an abort. Init must hand back non-null data for
                        // the component to count as initialized.
                        if (data != null)
                        {
                            initialized = true;
                        }
                        else
                        {
                            initaborted = true;
                        }
                    }
                }

                return new System.Type[0];
            }

            // One slot per unmapped requirement. For example, 3 required and 1 mapped gives 2
            // slots.
            System.Type[] missing = new System.Type[types.Count - this.objectMap.Count];

            int index = 0;

            // check for missing components
            foreach (System.Type type in types)
            {
                if (!objectMap.ContainsKey(type))
                {
                    missing[index++] = type;
                }
            }

            return missing;
        }

        /// <summary>
        /// T is the type this component provides. The result tells whether the other component
        /// lists T among its requirements.
        /// </summary>
        internal override bool IsInTypes(RootComponent component, out System.Type type)
        {
            type = typeofT;
            // See if local component type is required by tested component.
            return component.Types.Contains(type);
        }

        internal override void OnLoaded(Controller2 controller)
        {
            // Raised for aborted components too, and then carries default(T).
            controller.GetLoader<T>().OnComponentLoaded(new ComponentEventArgs<T>(this.data));
        }
    }
}
