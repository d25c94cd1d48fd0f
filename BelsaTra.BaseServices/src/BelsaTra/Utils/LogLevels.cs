using log4net;
using log4net.Config;
using System.Diagnostics;

namespace BelsaTra.Utils
{
    /// <summary>
    /// LOG LEVELS 
    /// Used to filter log output or each log event
    /// None is not really a level, it just turns logging off entirely
    /// </summary>
    public enum LogLevels
    {
        /// <summary>
        /// Used to start logging, not really a level
        /// </summary>
        None = 0,
        /// <summary>
        /// Error is a serious fault, program continues but something wrong
        /// </summary>
        Error = 10,
        /// <summary>
        /// Warning is a minor issue, caller can continue
        /// </summary>
        Warning = 20,
        /// <summary>
        /// Info is a high level message summarising a major event
        /// </summary>
        Info = 30,
        /// <summary>
        /// Debug is a medium level message providing more detail
        /// </summary>
        Debug = 40,
        /// <summary>
        /// Detail is a greater level of detail
        /// </summary>
        Detail = 50,
        /// <summary>
        /// Verbose is the highest level of detail
        /// </summary>
        Verbose = 60
    }
}
