/*
 * Two exception types for the Notes mail code: NotesSessionException when the Notes session or
 * workspace cannot be started, NotesDatabaseException for failures after that; NotesMailClient
 * maps each to a different error code.
 */
using System;
namespace Brivevan.Cs.Lib.Net.Mail.Notes
{
    public class NotesDatabaseException : Exception
    {
        public NotesDatabaseException()
            : base()
        { }
        public NotesDatabaseException(string message)
            : base(message)
        { }
        public NotesDatabaseException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
    public class NotesSessionException : Exception
    {
        public NotesSessionException()
            : base()
        { }
        public NotesSessionException(string message)
            : base(message)
        { }
        public NotesSessionException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
