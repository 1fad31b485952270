// Stand-in for the product's Logger assembly: only the member that TaskQueue calls.
using System;

namespace Logger
{
    /// <summary>
    /// The log that a caller hands to TaskQueue; failed items are reported through Error.
    /// </summary>
    public interface ILog
    {
        void Error(string message, Exception exception);
    }
}
