using System;
using BelsaTra.Utils;

namespace BelsaTra.BaseServices.DebugUtils
{
    /// <summary>
    /// Logs when the named scope is entered and, on Dispose, when it is left. Use it in a using
    /// block.
    /// </summary>
    public class ScopedTraceNET : IDisposable
    {
        private readonly string scopeName;

        public ScopedTraceNET(string scopeName)
        {
            this.scopeName = scopeName;
            Logger.Instance().WriteLog(LogLevels.Debug, "Entering " + scopeName);
        }

        public void Dispose()
        {
            Logger.Instance().WriteLog(LogLevels.Debug, "Leaving " + scopeName);
        }
    }
}
