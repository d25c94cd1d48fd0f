using log4net;
using log4net.Config;
using log4net.Core;

namespace BelsaTra.Utils
{
    /// <summary>
    /// One shared logger that writes through log4net. It is configured by the calling program's
    /// log4net configuration: when the program has not configured log4net itself, the log4net
    /// section of its application configuration file is read.
    /// </summary>
    public class Logger
    {
        private static readonly Logger instance = new Logger();

        private readonly ILog log;

        private Logger()
        {
            if (!LogManager.GetRepository().Configured)
            {
                XmlConfigurator.Configure();
            }
            log = LogManager.GetLogger(typeof(Logger));
        }

        public static Logger Instance()
        {
            return instance;
        }

        /// <summary>
        /// Logs text at the log4net level that matches level; None writes nothing.
        /// </summary>
        public void WriteLog(LogLevels level, string text)
        {
            Level log4netLevel = ToLog4netLevel(level);
            if (log4netLevel != null)
            {
                log.Logger.Log(typeof(Logger), log4netLevel, text, null);
            }
        }

        private static Level ToLog4netLevel(LogLevels level)
        {
            switch (level)
            {
                case LogLevels.Error:
                    return Level.Error;
                case LogLevels.Warning:
                    return Level.Warn;
                case LogLevels.Info:
                    return Level.Info;
                case LogLevels.Debug:
                    return Level.Debug;
                case LogLevels.Detail:
                    return Level.Trace;
                case LogLevels.Verbose:
                    return Level.Verbose;
                default:
                    return null;
            }
        }
    }
}
