/*
 * Times two using blocks with the managed high-resolution counter. It checks maximum, total,
 * average and the tab-separated PROFILE line against a stopwatch around both, then checks that
 * Reset empties the counter. The other tests open a performance counter through the helper by
 * category and counter name, and check that unknown names throw KeyNotFoundException.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using BelsaTra.Utils;
using Utils;
using Xunit;

namespace LibraryTests
{
    public class TimingAndPerfCounterTests
    {
        [Fact]
        public void HighPerfCounterTimesEachUsingBlock()
        {
            HighPerfCounterNET counter = new HighPerfCounterNET("Parse");
            Stopwatch watch = Stopwatch.StartNew();
            using (new HpcHelperNET(counter))
            {
                Thread.Sleep(20);
            }
            using (new HpcHelperNET(counter))
            {
                Thread.Sleep(60);
            }
            watch.Stop();

            // The 60 ms block sets the maximum. The bounds are loose because a sleep can overrun.
            Assert.InRange(counter.MaxMillis(), 55.0, watch.ElapsedMilliseconds);
            Assert.InRange(counter.TotalMillis(), 75, watch.ElapsedMilliseconds);
            // The average is the total over the two samples, allowing up to 1 ms for rounding.
            Assert.InRange(counter.AverageMillis(), counter.TotalMillis() / 2.0, (counter.TotalMillis() + 1) / 2.0);
            Assert.StartsWith("PROFILE\tParse\t2\t", counter.ToString());

            counter.Reset();
            Assert.Equal(0, counter.TotalMillis());
            Assert.Equal(0.0, counter.MaxMillis());
            // With no samples the average is zero over zero, which gives NaN.
            Assert.True(double.IsNaN(counter.AverageMillis()));
            Assert.StartsWith("PROFILE\tParse\t0\t", counter.ToString());
        }

        [Fact]
        public void PerfCounterHelperOpensTheLocalizedCounter()
        {
            PerformanceCounter counter = new PerfCounterHelper("_Total").CreatePerfCounter("Processor", "% Processor Time");
            Assert.Equal("Processor", counter.CategoryName);
            Assert.Equal("% Processor Time", counter.CounterName);
            Assert.Equal("_Total", counter.InstanceName);
            Assert.True(counter.ReadOnly);
            // A processor-time counter needs an earlier sample, so the first read only primes it
            // and the read 100 ms later yields a percentage.
            counter.NextValue();
            Thread.Sleep(100);
            Assert.InRange(counter.NextValue(), 0f, 100f);
        }

        [Fact]
        public void UnknownEnglishNameThrows()
        {
            PerfCounterHelper helper = new PerfCounterHelper("_Total");
            Assert.Throws<KeyNotFoundException>(() => helper.CreatePerfCounter("Processor", "No Such Counter"));
            Assert.Throws<KeyNotFoundException>(() => helper.CreatePerfCounter("No Such Category", "% Processor Time"));
        }
    }
}
