/*
 * An immutable wrapper around a port number; a default instance holds 0, which ConnectToHost
 * refuses.
 */
namespace Brivevan.Cs.Lib.Net.Sockets
{
  public struct HostPort
  {
    private int value;

    public int Value
    {
      get
      {
        return this.value;
      }
    }

    public HostPort(int value)
    {
      this.value = value;
    }

    public override string ToString()
    {
      return this.value.ToString();
    }
  }
}
