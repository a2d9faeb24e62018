/*
 * Paints a queued channel's note cell from its newest note: the message with line breaks turned
 * into commas, prefixed by a note label. For a callback that is also a secretary call, a dial-out
 * and on-behalf prefix is built from the note's names and numbers. The same text becomes the cell
 * tooltip, and a multi-note icon is drawn at the left when there is more than one note. The three
 * labels arrive through the constructor. Any exception while painting is logged, and the cell
 * stays as drawn so far.
 */
using System;
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch.Properties;

namespace Brivevan.Cs.Mod.Switch.ViewPainters
{
    /// <summary>
    /// Клеточка входящего вызова. Рисует примечание.
    /// </summary>
    public class QueueChannelLinkNotePainter : QueueChannelLinkViewPainter, IGridColumnPainter<ChannelData>
    {
        /// <summary>
        /// Картинка нескольких примечаний.
        /// </summary>
        private Image icon = null;
        /// <summary>
        /// Label placed before the dial-to name or number.
        /// </summary>
        private string dialout;
        /// <summary>
        /// Label placed before the on-behalf name or number.
        /// </summary>
        private string onbehalf;
        /// <summary>
        /// Label placed before the note message itself.
        /// </summary>
        private string noteString;


        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="view">Представление, в котором рисуется поставщик данных.</param>
        public QueueChannelLinkNotePainter(string dialout, string onbehalf, string noteString, ChannelDataView view) :
            base(view)
        {
            this.dialout = dialout;
            this.onbehalf = onbehalf;
            this.noteString = noteString;
        }

        /// <summary>
        /// Рисует клеточку, используя класс представления, приготовленный SwitchQueueStaffView.
        /// </summary>
        /// <param name="channelData">Состояние вызова.</param>
        /// <param name="e">Представление, в котором рисуется поставщик данных.</param>
        public void Paint(ChannelData channelData, IGridPaintEventArgs e)
        {
            try
            {
                if (channelData != null)
                {
                    var notes = channelData.Notes;
                    // Zero notes paint nothing.
                    if (notes.Count > 0)
                    {
                        if (notes.Count > 1)
                        {
                            // The icon is reset on each paint, so a single-note cell never shows
                            // an icon left over from a previous multi-note cell.
                            icon = Resources.switch_note;
                        }
                        else
                        {
                            icon = null;
                        }

                        Prepare(channelData);
                        // The last note in the list is the one shown.
                        ChannelNote note = notes[notes.Count - 1];
                        // "a\r\nb" becomes "a, b": each "\n" is replaced first, then the remaining
                        // "\r" is removed.
                        string noteMessage = note.Message.Replace("\n", ", ").Replace("\r", "");
                        if (!System.String.IsNullOrEmpty(noteMessage))
                        {
                            noteMessage = noteString + ": " + noteMessage;
                        }
                        string dialString = "";
                        // The dial-out and on-behalf parts are built only when the channel is both
                        // a callback and a secretary call.
                        if (channelData.IsCallback && channelData.IsSecretary)
                        {
                            // The name is followed by the number in parentheses when both are
                            // known; the number stands alone when the name is empty.
                            if (!System.String.IsNullOrEmpty(note.DialToName))
                            {
                                dialString = dialout + ": " + note.DialToName;
                                if (!System.String.IsNullOrEmpty(note.DialToNumber))
                                {
                                    dialString = dialString + " (" + note.DialToNumber + ")";
                                }
                            }
                            else 
                            {
                                if (!System.String.IsNullOrEmpty(note.DialToNumber))
                                {
                                    dialString = dialout + ": " + note.DialToNumber;
                                }
                            }

                            // With DialToName "N", DialToNumber "1" and only OnBehalfNumber "2",
                            // the result is dialout + ": N (1) " + onbehalf + ": 2". With no
                            // dial-to part, the string begins with a space.
                            if (!System.String.IsNullOrEmpty(note.OnBehalfName))
                            {
                                dialString = dialString + " " + onbehalf + ": " + note.OnBehalfName;
                                if (!System.String.IsNullOrEmpty(note.OnBehalfNumber))
                                {
                                    dialString = dialString + " (" + note.OnBehalfNumber + ")";
                                }
                            }
                            else if (!System.String.IsNullOrEmpty(note.OnBehalfNumber))
                            {
                                dialString = dialString + " " + onbehalf + ": " + note.OnBehalfNumber;
                            }
                        }

                        // The dial part goes before the labelled message, separated by a space;
                        // with an empty message it stands alone.
                        if (!System.String.IsNullOrEmpty(dialString))
                        {
                            if (!System.String.IsNullOrEmpty(noteMessage))
                            {
                                noteMessage = dialString + " " + noteMessage;
                            }
                            else
                            {
                                noteMessage = dialString;
                            }
                        }

                        // The 20-pixel offset leaves room for the icon drawn at Left + 2.
                        base.Paint(noteMessage, Brush, e, 20);
                        e.RegisterToolTip(noteMessage);

                        if (icon != null)
                        {
                            var srcRect = new Rectangle(0, 0, icon.Width, icon.Height);
                            Point destOrigin = new Point(
                                e.ClipRectangle.Left + 2,
                                e.ClipRectangle.Top + e.ClipRectangle.Height / 2 - icon.Height / 2);
                            Rectangle destRect = new Rectangle(destOrigin, icon.Size);
                            e.Graphics.DrawImage(icon, destRect, srcRect, GraphicsUnit.Pixel);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Log.LogExceptionLowLevel("IncomingChannelNotePainter", "failed to display channel note", ex);
            }
        }
    }
}
