using System;

namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Stands for a component that could not be created because its class cannot be loaded here
    /// (WPF types under Mono), named by the full name of its data type, as such a type cannot
    /// always be named by a Type. The controller cancels it, and with it every component that
    /// requires that data and, in turn, what requires those.
    /// </summary>
    public sealed class LeftOutComponent : RootComponent
    {
        readonly string data;

        /// <summary>Creates the stand-in for a left-out component.</summary>
        /// <param name="data">The full name of the left-out component's data type.</param>
        public LeftOutComponent(string data)
        {
            this.data = data;
        }

        /// <summary>The full name of the left-out component's data type.</summary>
        public string DataTypeName { get { return data; } }

        internal override bool IsInTypes(RootComponent caller, out Type thistype)
        {
            thistype = caller.Types.Find(t => t.FullName == data);
            return thistype != null;
        }

        internal override Type[] TryInit() { return new Type[0]; }
        internal override object Data { get { return null; } }
        /// <summary>Always true: the component is never there.</summary>
        public override bool InitAborted { get { return true; } }
        /// <summary>Always false.</summary>
        public override bool Initialized { get { return false; } }
        internal override void OnLoaded(Controller controller) { }

        /// <summary>The data type's full name.</summary>
        public override string ToString() { return data; }
    }
}
