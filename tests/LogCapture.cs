using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LibraryTests
{
    /// <summary>
    /// Collects what log4net writes, so tests can read the level and text of each line.
    /// </summary>
    static class LogCapture
    {
        /// <summary>
        /// The static initializer attaches the appender once per process, when LogCapture is first
        /// touched.
        /// </summary>
        static readonly MemoryAppender appender = Start();

        static MemoryAppender Start()
        {
            MemoryAppender memoryAppender = new MemoryAppender();
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.AddAppender(memoryAppender);
            // Level.All lets DEBUG, TRACE and VERBOSE lines reach the appender.
            hierarchy.Root.Level = Level.All;
            hierarchy.Configured = true;
            return memoryAppender;
        }

        public static void Clear()
        {
            appender.Clear();
        }

        public static string[] Lines()
        {
            // PopAllEvents also empties the buffer, so a later call does not repeat lines.
            return appender.PopAllEvents().Select(e => e.Level.Name + " " + e.RenderedMessage).ToArray();
        }
    }
}
