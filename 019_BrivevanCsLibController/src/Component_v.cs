namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Component with at least one level 1-4 component requirement.
    /// </summary>
    /// <typeparam name="T">Component data.</typeparam>
    public abstract class Component_v<T>: Component<T>
    {
        /// <summary>Creates an instance requiring at least one level 1, 2, 3 and/or 4 component.</summary>
        public Component_v()
        {
            // Fifth family, the same as RootComponent's default. It is processed last.
            this.InitFamily = InitFamily.Fifth;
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
            // Records only R. Any component whose data type is R satisfies it.
            this.RequireArgument(typeof(R));
        }

        /// <summary>Do not use.</summary>
        protected void _RequireComponent_v<R, cR>() where cR : Component_v<R>
        {
            // Met within the last family pass once that Fifth-level provider finishes first.
            this.RequireArgument(typeof(R));
        }
    }
}
