using System;

namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Event for component loading (level 1 component).
    /// </summary>
    public class ComponentLoadEventArgs : EventArgs
    {
        RootComponent component;
        /// <summary>
        /// Set true in a BeforeComponentLoad handler to skip the component. ErrorMsg then lists it
        /// as removed.
        /// </summary>
        bool cancel = false;

        /// <summary>Gets the component.</summary>
        public RootComponent Component { get { return component; } }

        /// <summary>Gets or sets whether to cancel the load.</summary>
        public bool Cancel { get { return cancel; } set { this.cancel = value; } }

        /// <summary>Creates an instance of this class.</summary>
        public ComponentLoadEventArgs(RootComponent component)
            : base()
        {
            // The event never replaces this component; handlers inspect it and may only set
            // Cancel.
            this.component = component;
        }
    }

}
