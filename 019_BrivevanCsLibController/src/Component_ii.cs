namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Component with at least one level 1 component requirement.
    /// </summary>
    /// <typeparam name="T">Component data.</typeparam>
    public abstract class Component_ii<T> : Component<T>
    {
        /// <summary>Creates an instance requiring at least one level 1 component.</summary>
        public Component_ii()
        {
            // Second family, started only after every First component was processed.
            this.InitFamily = InitFamily.Second;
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
            // Met within the same family pass once the other Second-level component finishes.
            this.RequireArgument(typeof(R));
        }
    }
}
