/*
 * Flattens an exception tree into its messages, lazily and depth-first: each exception's own
 * message comes before the messages of its inner exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cpos.XmlCore
{
    public static class ExceptionExtensions
    {
        public static IEnumerable<string> AllMessages(this Exception ex)
        {
            if (ex == null)
            {
                yield break;
            }
            yield return ex.Message;
            var innerExceptions = Enumerable.Empty<Exception>();
            // An AggregateException recurses into all its children, not just InnerException, which
            // is only its first child. For example, A aggregating B and C yields A, then B's
            // chain, then C's.
            if (ex is AggregateException aggregate && aggregate.InnerExceptions.Any())
            {
                innerExceptions = aggregate.InnerExceptions;
            }
            else if (ex.InnerException != null)
            {
                innerExceptions = new[] { ex.InnerException };
            }
            foreach (var innerException in innerExceptions)
            {
                foreach (var msg in innerException.AllMessages())
                {
                    yield return msg;
                }
            }
        }
    }
}
