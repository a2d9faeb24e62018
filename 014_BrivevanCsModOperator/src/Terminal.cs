using System;

namespace Brivevan.Cs.Mod.Operator
{
  /// <summary>
  /// Definition of a terminal
  /// </summary>
  public class Terminal
  {
    /// <summary>Terminal Empty</summary>
    public static readonly Terminal Empty = new Terminal("", "");

    /// <summary>phone index</summary>
    public readonly string TerminalID;

    /// <summary>Model of phone</summary>
    public readonly string Model;

    /// <summary>
    /// If Terminal is empty
    /// </summary>
    public bool IsEmpty
    {
      get
      {
        // Empty counts as empty by reference, and any other instance with a null or empty
        // TerminalID counts as empty too.
        return this == Empty || string.IsNullOrEmpty(this.TerminalID);
      }
    }

    /// <summary>
    /// Constructor for Terminal
    /// </summary>
    /// <param name="terminalID">The id of the terminal</param>
    /// <param name="model">The model of the terminal</param>
    public Terminal(string terminalID, string model)
    {
      this.TerminalID = terminalID;
      this.Model = model;
    }

    /// <summary>
    /// Checks he TerminalId to see if they match
    /// </summary>
    /// <param name="obj">Object to compare this one to</param>
    /// <returns>True if they match. False otherwise</returns>
    public override bool Equals(object obj)
    {
      // Only TerminalID is compared, so two terminals with different models but the same ID are
      // equal.
      Terminal o = obj as Terminal;
      if (o != null)
        return o.TerminalID.Equals(this.TerminalID);
      return false;
    }

    /// <summary>
    /// Returns the Hashcode for the Terminal
    /// </summary>
    /// <returns>Returns the TerminalID Hashcode</returns>
    public override int GetHashCode()
    {
      // Throws if TerminalID is null, so terminals used as keys need a non-null ID.
      return this.TerminalID.GetHashCode();
    }

  }
}
