namespace Brivevan.Cs.Lib.Net.Mail
{
  using System;

  /// <summary>
  /// All values when the error code is actuelly an error.
  /// </summary>
  public class Error
  {
    private Exception exception;
    private Code code;
    private string msg;

    /// <summary>
    /// Construct with an exception
    /// </summary>
    /// <param name="c">Cause of the error.</param>
    /// <param name="e">the exception that was throwed.</param>
    public Error(Code c, Exception e)
    {
      this.exception = e;
      this.code = c;
    }

    /// <summary>
    /// Construct with no expcetion.
    /// </summary>
    /// <param name="c">Cause of the error.</param>
    public Error(Code c)
    {
      this.code = c;
    }

    /// <summary>
    /// Construct with custom message.
    /// </summary>
    /// <param name="c">Code</param>
    /// <param name="message">Message</param>
    public Error(Code c, string message)
    {
      this.code = c;
      this.msg = message;
    }

    public enum Code
    {
      None,
      SendMailFailed,
      SendMailFailedStartClient,
      CreateAppointmentFailedStartClient,
      CreateMeetingFailedStartClient,
      CouldNotFindAppointment,
      NoClientDefined,
      NotSupported,
      FileTooLarge,
      /// <summary>
      /// ErrorNoError and ok are aliases with the same value as None, so they compare equal to it,
      /// and code.ToString() may print any of the three names.
      /// </summary>
      ErrorNoError = None,
      // name ZyDesk's error reporting uses
      ok = None,
    }

    /// <summary>
    /// Shared success instance. Error does not override equality, so a reference check against None
    /// fails for a separately constructed Error(Code.None).
    /// </summary>
    public readonly static Error None = new Error(Code.None);

    /// <summary>
    /// error code
    /// </summary>
    public Code ErrorCode
    {
      get { return this.code; }
    }

    /// <summary>
    /// if there is an exception assossieted.
    /// </summary>
    public Exception Exception
    {
      get { return this.exception; }
    }

    /// <summary>
    /// if there was a custom message
    /// </summary>
    public string Message
    {
      get { return this.msg; }
    }

    /// <summary>
    /// Builds the code name, then the exception message, then the custom message, each on its own
    /// line, skipping absent parts. For example, FileTooLarge with a message gives "FileTooLarge",
    /// a newline, then that message.
    /// </summary>
    public override string ToString()
    {
      string value = "";
      value = code.ToString();

      if (exception != null)
      {
        value = value + Environment.NewLine + exception.Message;
      }

      if (msg != null)
      {
        value = value + Environment.NewLine + msg;
      }

      return value;
    }
  }
}
