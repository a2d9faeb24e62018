namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Component with at least one level 1 component and/or one level 2 component requirement.
    /// </summary>
    /// <typeparam name="T">Component data.</typeparam>
    public abstract class Component_iii<T> : Component<T>
    {
        /// <summary>Creates an instance with at least one level 1 component and/or one level 2 component requirements.</summary>
        public Component_iii()
        {
            // Third family, started after the First and Second families were processed.
            this.InitFamily = InitFamily.Third;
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
            // Met within the same family pass once that Third-level provider finishes first.
            this.RequireArgument(typeof(R));
        }

    }
}
