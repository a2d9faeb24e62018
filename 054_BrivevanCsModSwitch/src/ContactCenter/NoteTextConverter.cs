/*
 * Builds display text for a WPF multi-binding from a ChannelNote at index 0 and a
 * DailoutHNoteselper of label texts at index 1. Any other input gives an empty string. A note with
 * a dial-to number gets a composed multi-line message. Any other note shows its raw Message.
 * Conversion back is not supported.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class NoteTextConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value != null)
            {
                if(value[0] is ChannelNote && value[1] is DailoutHNoteselper)
                {
                    ChannelNote channelNote = (ChannelNote)value[0];
                    DailoutHNoteselper localLanguage = (DailoutHNoteselper)value[1];
                    // The dial-to number alone decides between the composed text and the plain
                    // message.
                    if (!string.IsNullOrEmpty(channelNote.DialToNumber)) 
                    { 
                        return BuildMessage(channelNote, localLanguage);
                    }
                    else
                    {
                        return channelNote.Message;
                    }                 
                }              
            }
            return "";
        }

        private string BuildMessage(ChannelNote channelNote, DailoutHNoteselper localLanguage)
        {

            StringBuilder note = new StringBuilder();
            note.Append(localLanguage.dialoutText).Append(": ");            
            // With an empty name and number 100 this yields the dialout label, then ":  (100)"
            // with two spaces, then a newline.
            note.Append(!string.IsNullOrEmpty(channelNote.DialToName) ? channelNote.DialToName : "").Append(" (" + channelNote.DialToNumber + ")").Append("\n");

            // With no on-behalf data, the note line ends in a newline. Even an empty Message still
            // adds that newline.
            if (string.IsNullOrEmpty(channelNote.OnBehalfName) && string.IsNullOrEmpty(channelNote.OnBehalfNumber))
            {
                note.Append(!string.IsNullOrEmpty(channelNote.Message) ? localLanguage.noteText + ": " + channelNote.Message : "" ).Append("\n"); ;
            }
            else
            {
                // Only the on-behalf branch adds this line. The note line after it gets no
                // trailing newline.
                note.Append(localLanguage.onBehalfOfText + ": ").Append(!string.IsNullOrEmpty(channelNote.OnBehalfName) ? channelNote.OnBehalfName : "");
                note.Append(!string.IsNullOrEmpty(channelNote.OnBehalfNumber) ? " (" + channelNote.OnBehalfNumber + ")" : "").Append("\n");
                note.Append(!string.IsNullOrEmpty(channelNote.Message) ? localLanguage.noteText + ": " + channelNote.Message : "");
            }
            
            return note.ToString();
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
