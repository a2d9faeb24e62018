namespace Brivevan.Cs.Lib.Controller
{
    #region class ComponentLoadingEventHandler
    /// <summary>
    /// Represents the method that will handle a load event.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">An <see cref="ComponentLoadEventArgs"/> that contains the event data.</param>
    public delegate void ComponentLoadEventHandler(object sender, ComponentLoadEventArgs e);
    #endregion

    /// <summary>
    /// Represents the method that will handle the event when a component has been loaded.
    /// </summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">An <see cref="ComponentEventArgs"/> that contains the event data.</param>
    public delegate void ComponentEventHandler(object sender, ComponentEventArgs e);
    /// <summary>
    /// Represents the method that will handle the event when a generic component class has been loaded.
    /// </summary>
    /// <typeparam name="TData">The component data class.</typeparam>
    /// <param name="sender">The event source.</param>
    /// <param name="e">If, the controller has been aborted, this event is called with the data set to null.</param>
    public delegate void ComponentEventHandler<TData>(object sender, ComponentEventArgs<TData> e);
}
