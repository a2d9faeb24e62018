using System;

namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Represents the event when a component is loaded.
    /// </summary>
    public class ComponentEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the component itself, while the generic form carries only its data.
        /// </summary>
        RootComponent component;

        /// <summary>Gets the component.</summary>
        public RootComponent Component { get { return component; } }

        /// <summary>Creates an instance og this class.</summary>
        /// <param name="component">The component.</param>
        public ComponentEventArgs(RootComponent component)
        {
            this.component = component;
        }
    }

    /// <summary>
    /// Represents the event when a component is loaded.
    /// </summary>
    /// <typeparam name="TData">The component data class that should hold the calculated data of the component.</typeparam>
    public class ComponentEventArgs<TData> : EventArgs
    {
        /// <summary>Gets the component data.</summary>
        public readonly TData Data;

        /// <summary>Creates an instance og this class.</summary>
        /// <param name="data">The component data.</param>
        public ComponentEventArgs(TData data)
        {
            // Holds default(TData) when the producing component aborted, because
            // Component.OnLoaded passes its data either way.
            this.Data = data;
        }
    }
}
