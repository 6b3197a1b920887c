/*
 * Passes error messages with their exceptions to one log4net logger named after LogHelper.
 */
using System;
using log4net;

namespace Common
{
    public static class LogHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LogHelper));

        public static void Error(string message, Exception ex)
        {
            log.Error(message, ex);
        }
    }
}
