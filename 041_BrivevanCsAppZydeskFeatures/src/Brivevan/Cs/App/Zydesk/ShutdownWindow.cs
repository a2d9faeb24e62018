namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// The shutdown window program (ShutdownWindow.exe) that Program starts at exit.
    /// </summary>
    public static class ShutdownWindow
    {
        /// <summary>The product name the window shows; passed by name as its second argument.</summary>
        public enum Targets
        {
            ZyDesk,
            ZyTime,
            ZyOperator,
            ContactCenter,
            ServiceCenter,
            ZyCallAction
        }
    }
}
