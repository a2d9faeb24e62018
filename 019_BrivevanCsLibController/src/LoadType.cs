namespace Brivevan.Cs.Lib.Controller
{
    /// <summary>
    /// Defines how a component is loaded.
    /// </summary>
    public enum LoadType
    {
        /// <summary>
        /// Value 0, so an unset LoadType field reads as Asyncronious.
        /// </summary>
        Asyncronious = 0,
        RequiresMainThread,
    }
}
