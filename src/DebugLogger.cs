using System;

namespace DarkLogger
{
    public static class DebugLogger
    {
        /// <summary>
        /// Writes the whole exception (type, message and stack trace) to standard error.
        /// </summary>
        /// <param name="e"> Exception to log </param>
        static public void Exception(Exception e)
        {
            Console.Error.WriteLine(e.ToString());
        }
    }
}
