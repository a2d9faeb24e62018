/*
 * Reads incoming text by byte count or by line, in waiting and non-waiting forms.
 */
namespace Brivevan.Common.Base.Sockets {
	public interface ISocketStringReader {
		string Read(int length);

		string ReadLine();

		string ReadLineNoWait();
	}
}
