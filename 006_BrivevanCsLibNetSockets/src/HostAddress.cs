/*
 * An immutable wrapper around a host string; ToString returns that string, and a default instance
 * holds null.
 */
namespace Brivevan.Cs.Lib.Net.Sockets
{
  public struct HostAddress
  {
    private string value;

    public string Value
    {
      get
      {
        return this.value;
      }
    }

    public HostAddress(string value)
    {
      this.value = value;
    }

    public override string ToString()
    {
      return this.value;
    }
  }
}
