namespace Brivevan.Cs.Plugins.Zydesk.OCS {
  /// <summary>
  /// Contains extensions for different classes that are defined
  /// by this plugin.
  /// </summary>
  public static class Extension {
    /// <summary>
    /// Cached for the process lifetime; the first reader passed in decides which section every
    /// later caller gets.
    /// </summary>
    private static Lib.Configuration.ConfSection<ConfOcs> ocsconfsection;

    /// <summary>
    /// Returns the ocs configuration section.
    /// </summary>
    public static Lib.Configuration.ConfSection<ConfOcs> GetOcsConfig( this Lib.Configuration.ConfReader reader ) {
      // Only the first call reads "ocs.presence"; later calls ignore their reader argument.
      if(ocsconfsection == null)
        ocsconfsection = reader.Read<ConfOcs>("ocs.presence", true);

      return ocsconfsection;
    }
  }
}
