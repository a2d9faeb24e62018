namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Component with no requirements.
    /// </summary>
    /// <typeparam name="T">Component data.</typeparam>
    public abstract class Component_i<T>: Component<T>
    {
        /// <summary>Creates an instance with no requirements.</summary>
        public Component_i():base()
        {
            // First family, processed in the first pass of TryInitComponents.
            this.InitFamily = InitFamily.First;
        }
        /// <summary>Do not use.</summary>
        protected void _RequireComponent_i<R, cR>() where cR : Component_i<R>
        {
            // cR only constrains the level at compile time. The provider is whichever component
            // has data type R.
            this.RequireArgument(typeof(R));
        }
    }
}
