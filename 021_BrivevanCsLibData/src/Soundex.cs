/*
 * Builds a phonetic code for a word: the first character is kept as it is, then Transform gives
 * one digit per consonant group, and the result is lowercased at the end. Vowels (including
 * several accented ones), H, W and any unmapped character are dropped, and a digit equal to the
 * last character written is skipped. The result is neither padded nor cut to a fixed length.
 */
using System.Text;
using System;

namespace Brivevan.Cs.Lib.Data{
    public static class Soundex
    {

        /// <summary>
        /// Whitespace-only input returns "", input that parses as an int is returned unchanged and
        /// not lowercased, and null throws at Trim. Example: "Tymczak" gives T, then M as 5 and C
        /// as 2; Z and K are also 2 and are skipped because the last written character is still 2,
        /// since the dropped A never resets that comparison, so the result is "t52".
        /// </summary>
        public static string ToSoundexCode( string aString )
        {
            if ( aString.Trim().Length == 0)
                return "";
	
            // Is the string already a code? Return the same string...
	        int temp = -1;
	        if(int.TryParse(aString, out temp)){
          return aString;
	        }

            // ToUpper follows the current culture's casing rules.
            string input = aString.ToUpper();

            StringBuilder soundCode;
            soundCode = new StringBuilder();

            int inputLength = input.Length;

            // The first character stays a letter and is never compared as a digit, so in "Pfister"
            // the F is still written as 1: P, 1, 2, 3, 6 gives "p1236".
            soundCode.Append(input.Substring(0, 1));

            for (int index = 1; index < inputLength; index++)
            {	
                // Transform into the codes.

                string firstTransform = Transform(input.Substring(index, 1));


                // Do not save the consonants that are repeated
                // as also those that are vowels codes and the 'special' characteres
                if (!firstTransform.Equals(soundCode.ToString().Substring(soundCode.Length - 1))
                    && !firstTransform.Equals("A")
                    && !firstTransform.Equals("S")
                    && !firstTransform.Equals(" "))
                {
                  soundCode.Append(firstTransform);
                }
            }
            return soundCode.ToString().ToLower();
        }

        /// <summary>
        /// Maps one uppercase character to a code: "A" for vowels, "S" for H and W, digits 1 to 6
        /// for consonant groups, and " " for anything else. The caller drops "A", "S" and " ", so
        /// only the digits reach the result, and the letter S itself maps to 2, not to the "S"
        /// marker.
        /// </summary>
        private static string Transform(string aString)
        {
            // "aeiouhwybpfvcgjkqsxzdtlmnr"
            switch (aString)
            {
                case "A":
                    return "A";

                case "Ä":
                    return "A";

                case ("E"):
                    return "A";

                case "É":
                    return "A";

                case "I":
                    return "A";

                case "O":
                    return "A";

                case "Ö":
                    return "A";

                case "U":
                    return "A";

                case "Ü":
                    return "A";

                case "Y":
                    return "A";

                case "Æ":
                    return "A";

                case "Ø":
                    return "A";

                case "Å":
                    return "A";    

                case "H":
                    return "S";

                case "W":
                    return "S";

                case "B":
                    return "1";

                case "F":
                    return "1";

                case "P":
                    return "1";

                case "V":
                    return "1";

                case "C":
                    return "2";

                case "G":
                    return "2";

                case "J":
                    return "2";

                case "K":
                    return "2";

                case "Q":
                    return "2";

                case "S":
                    return "2";

                case "X":
                    return "2";

                case "Z":
                    return "2";

                case "D":
                    return "3";

                case "T":
                    return "3";

                case "L":
                    return "4";

                case "M":
                    return "5";

                case "N":
                    return "5";

                case "R":
                    return "6";

                default:
                    return " ";
            }
        }
    }
}
