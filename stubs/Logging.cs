// Stand-in for the outside logging libraries VALVAVEL.Core.Diagnostics.LoggingV4 and
// HMG.Core.Diagnostics.LoggingV4: log entries are written to standard error.
namespace VALVAVEL.Core.Diagnostics.LoggingV4
{
    using System;

    public static class Log<T>
    {
        public static void Info(IFormatProvider provider, string format, params object[] args)
        {
            Console.Error.WriteLine("INFO " + typeof(T).Name + ": " + string.Format(provider, format, args));
        }
    }
}

namespace HMG.Core.Diagnostics.LoggingV4
{
    using System;

    public static class Log<T>
    {
        public static void Error(IFormatProvider provider, string message, Exception exception)
        {
            Console.Error.WriteLine("ERROR " + typeof(T).Name + ": " + message + Environment.NewLine + exception);
        }
    }
}
