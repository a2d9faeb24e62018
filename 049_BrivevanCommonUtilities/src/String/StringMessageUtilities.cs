/*
 * Builds one-line messages by appending exception texts in parentheses to the caller's text.
 * GetExceptionMessages collects the non-empty Message of an exception and, optionally, of each
 * InnerException down the chain. The CreateExceptionMessage overloads format that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Common.Utilities.String
{
    public static class StringMessageUtilities
    {
        public static string CreateExceptionMessage(this Exception exception, string message)
        {
            // An aggregate with one inner exception is unwrapped to that exception. With several,
            // each chain is joined by ", " and the groups by " and ", so A (wrapping B) and C give
            // "msg (Multiple errors occured: A, B and C)".
            if (exception is AggregateException ae && ae.InnerExceptions != null)
            {
                if (ae.InnerExceptions.Count == 1)
                {
                    return ae.InnerExceptions[0].CreateExceptionMessage(message, true);
                }

                var messages = ae.InnerExceptions.Select(x => x.GetExceptionMessages(true));
                return $"{message} (Multiple errors occured: {string.Join(" and ", messages.Select(x => string.Join(", ", x)))})";
            }

            return exception.CreateExceptionMessage(message, true);
        }

        public static string CreateExceptionMessage(this Exception exception, string message, bool includeAllExceptionMessages)
        {
            var exceptionMessages = exception.GetExceptionMessages(includeAllExceptionMessages);

            // With no messages, the text comes back unchanged and without empty parentheses.
            if (!exceptionMessages.Any())
            {
                return message;
            }

            return $"{message} ({string.Join(", ", exceptionMessages)})";
        }

        public static List<string> GetExceptionMessages(this Exception exception, bool includeAllExceptionMessages)
        {
            var exceptionMessages = new List<string>();

            if (!string.IsNullOrEmpty(exception.Message))
            {
                exceptionMessages.Add(exception.Message);
            }

            if (!includeAllExceptionMessages)
            {
                return exceptionMessages;
            }

            var innerEx = exception;

            while ((innerEx = innerEx.InnerException) != null)
            {
                if (!string.IsNullOrEmpty(innerEx.Message))
                {
                    exceptionMessages.Add(innerEx.Message);
                }
            }

            return exceptionMessages;
        }
    }
}
