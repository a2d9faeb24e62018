namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Component with at least one level 1-3 component requirement.
    /// </summary>
    /// <typeparam name="T">Component data.</typeparam>
    public abstract class Component_iv<T>: Component<T>
    {
        /// <summary>Creates an instance requiring at least one level 1, 2 and/or 3 component.</summary>
        public Component_iv()
        {
            // Fourth family, started after the first three families were processed.
            this.InitFamily = InitFamily.Fourth;
        }

        /// <summary>Do not use.</summary>
        protected void _RequireComponent_i<R, cR>() where cR : Component_i<R>
        {
            // Records only R. Any component whose data type is R satisfies it.
            this.RequireArgument(typeof(R));
        }
        /// <summary>Do not use.</summary>
        protected void _RequireComponent_ii<R, cR>() where cR : Component_ii<R>
        {
            // Records only R. Any component whose data type is R satisfies it.
            this.RequireArgument(typeof(R));
        }

        /// <summary>Do not use.</summary>
        protected void _RequireComponent_iii<R, cR>() where cR : Component_iii<R>
        {
            // Records only R. Any component whose data type is R satisfies it.
            this.RequireArgument(typeof(R));
        }

        /// <summary>Do not use.</summary>
        protected void _RequireComponent_iv<R, cR>() where cR : Component_iv<R>
        {
            // Met within the same family pass once that Fourth-level provider finishes first.
            this.RequireArgument(typeof(R));
        }
    }
}
