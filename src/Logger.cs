/*
 * Wraps a BepInEx log source with one switch per severity, so each level can be muted from inside
 * the assembly. Every method forwards only when the source exists and its own switch is on, and
 * all switches start enabled.
 */
using BepInEx.Logging;

namespace WavePopulationRandomizer
{

    public static class Logger
    {
        /// <summary>
        /// Created once when the class is first used, and every method below writes to it.
        /// </summary>
        public static ManualLogSource LogSource = BepInEx.Logging.Logger.CreateLogSource("CER");

        /// <summary>
        /// These switches are internal, so only code in this assembly can mute a level. A call made
        /// while its level is muted is dropped, not queued.
        /// </summary>
        internal static bool EnableLogMessage = true;
        internal static bool EnableLogWarning = true;
        internal static bool EnableLogDebug = true;
        internal static bool EnableLogError = true;
        internal static bool EnableLogFatal = true;

        public static void LogMessage(object o)
        {
            if (LogSource != null)
            {
                if (EnableLogMessage)
                {
                    LogSource.LogMessage(o);
                }
            }
        }

        public static void LogWarning(object o)
        {
            if (LogSource != null)
            {
                if (EnableLogWarning)
                {
                    LogSource.LogWarning(o);
                }
            }
        }

        public static void LogDebug(object o)
        {
            if (LogSource != null)
            {
                if(EnableLogDebug)
                {
                    LogSource.LogDebug(o);
                }
            }
        }


        public static void LogError(object o)
        {
            if(LogSource != null)
            {
                if (EnableLogError)
                {
                    LogSource.LogError(o);
                }
            }
        }


        public static void LogFatal(object o)
        {
            if(LogSource != null)
            {
                if (EnableLogFatal)
                {
                    LogSource.LogFatal(o);
                }
            }
        }
    }

}
