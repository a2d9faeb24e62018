/*
 * Decides whether a file may be imported as Unicode: it reads the first four bytes and accepts the
 * file when they match a listed byte order mark, otherwise it asks the user and returns their
 * answer.
 */
using System.IO;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Data {
  /// <summary> Provides tools for ensuring correct encoding for a given file
  /// </summary>
  public static class EncodingValidater {
    /// <summary> Provides encodingcheck for a given file
    /// </summary>
    public static bool CheckEncoding(string filename) {
      using (FileStream f_stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read)) {
        if (f_stream.CanSeek) {
          byte[] byteOrderMark = new byte[4];
          // A file shorter than four bytes leaves the remaining array slots zero, so only the
          // marks that fit can match.
          f_stream.Read(byteOrderMark, 0, 4);
          f_stream.Seek(0, SeekOrigin.Begin);

          if (byteOrderMark[0] == 0xEF && byteOrderMark[1] == 0xBB && byteOrderMark[2] == 0xBF // utf 8
            || byteOrderMark[0] == 0xFF && byteOrderMark[1] == 0xFE
            || byteOrderMark[0] == 0xFE && byteOrderMark[1] == 0xFF
            || byteOrderMark[0] == 0 && byteOrderMark[1] == 0 && byteOrderMark[2] == 0xFE && byteOrderMark[3] == 0xFF) {
            return true;
          }
        }
      }

      // Any answer other than Yes shows a second notice and rejects the file.
      if (MessageBox.Show("Encoding could not be detected (No BOM in file). Are you sure this file is encoded as Unicode?", "Is encoding Unicode", MessageBoxButtons.YesNo) != DialogResult.Yes) {
        MessageBox.Show("Please make sure file is saved as Unicode before importing file.", "Wrong file encoding");
        return false;
      }
      return true;
    }
  }
}
