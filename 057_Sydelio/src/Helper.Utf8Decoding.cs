/*
 * Reinterprets text in which each character holds one raw UTF-8 byte. Every character is narrowed
 * to a byte, and the byte array is decoded with a fresh UTF-8 decoder, so the characters 'Ã' and
 * '¤' (0xC3, 0xA4) become 'ä'.
 */
using System;
using System.Text;

namespace Sydelio
{
    static partial class Helper
    {
        public static String Utf8StringBuilderTo1252(StringBuilder sb, int len)
        {
            byte[] utf8Bytes = new byte[len];
            String iso = sb.ToString();

            for (int i = 0; i < len; i++)
            {
                try
                {
                    // Convert.ToByte throws for any character above 255, and iso[i] throws once
                    // len passes the string's end; in both cases the byte stays 0 and decodes to
                    // U+0000.
                    utf8Bytes[i] = Convert.ToByte(iso[i]);
                }
                catch
                {
                    Console.Beep();
                }
            }

            Decoder utf8Decoder = Encoding.UTF8.GetDecoder();

            int         charCount = utf8Decoder.GetCharCount(utf8Bytes, 0, len);
            char[]      chars     = new char[charCount];

            int         charsDecodedCount = utf8Decoder.GetChars(utf8Bytes, 0, len, chars, 0);

            return new String(chars);
        }

        public static String Utf8StringTo1252(String str)
        {
            byte[] utf8Bytes = new byte[str.Length];
     

            for (int i = 0; i < utf8Bytes.Length; i++)
            {
                try
                {
                    // A character above 255 is skipped without notice, leaving a zero byte in its
                    // place.
                    utf8Bytes[i] = Convert.ToByte(str[i]);
                }
                catch
                {
                    ;
                }
 
            }

            Decoder utf8Decoder = Encoding.UTF8.GetDecoder();

            int     charCount   = utf8Decoder.GetCharCount(utf8Bytes, 0, utf8Bytes.Length);
            char[]  chars       = new char[charCount];

            int     charsDecodedCount = utf8Decoder.GetChars(utf8Bytes, 0, utf8Bytes.Length, chars, 0);

            return new String(chars);
        }
    }
}
