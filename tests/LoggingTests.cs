using BelsaTra.BaseServices.DebugUtils;
using BelsaTra.Utils;
using Xunit;

namespace LibraryTests
{
    public class LoggingTests
    {
        [Fact]
        public void WriteLogUsesTheMatchingLog4netLevel()
        {
            LogCapture.Clear();
            Logger.Instance().WriteLog(LogLevels.Error, "e");
            Logger.Instance().WriteLog(LogLevels.Warning, "w");
            Logger.Instance().WriteLog(LogLevels.Info, "i");
            Logger.Instance().WriteLog(LogLevels.Debug, "d");
            // Detail maps to log4net TRACE and Verbose to VERBOSE.
            Logger.Instance().WriteLog(LogLevels.Detail, "t");
            Logger.Instance().WriteLog(LogLevels.Verbose, "v");
            // LogLevels.None writes nothing, so seven calls give six lines.
            Logger.Instance().WriteLog(LogLevels.None, "nothing");
            Assert.Equal(new[] { "ERROR e", "WARN w", "INFO i", "DEBUG d", "TRACE t", "VERBOSE v" }, LogCapture.Lines());
            Assert.Same(Logger.Instance(), Logger.Instance());
        }

        [Fact]
        public void ScopedTraceLogsEnteringAndLeaving()
        {
            LogCapture.Clear();
            using (new ScopedTraceNET("LoadStyles"))
            {
                Logger.Instance().WriteLog(LogLevels.Info, "inside");
            }
            // Entering is logged at construction and Leaving at Dispose, both at DEBUG.
            Assert.Equal(new[] { "DEBUG Entering LoadStyles", "INFO inside", "DEBUG Leaving LoadStyles" }, LogCapture.Lines());
        }
    }
}
