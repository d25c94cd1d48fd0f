using System;
using System.Collections.Generic;
using System.IO;
using BelsaTra.Utils;
using SolneTor;

namespace Example
{
    /// <summary>
    /// Parses a settings file with ParsingUtils, times the parsing with HpcHelperNET, and drives a
    /// ManagedSolneTortate through a download.
    /// </summary>
    class Program
    {
        /// <summary>
        /// args[0] must name the settings file. Without an argument this throws
        /// IndexOutOfRangeException.
        /// </summary>
        static void Main(string[] args)
        {
            HighPerfCounterNET parseCounter = new HighPerfCounterNET("ParseSettings");
            // The using block bounds the timed span to reading and parsing the file, so the
            // counter printed below covers nothing else.
            using (new HpcHelperNET(parseCounter))
            {
                foreach (string line in File.ReadAllLines(args[0]))
                {
                    string text = ParsingUtils.RemoveComment(line);
                    // Blank and comment-only lines are empty or whitespace after RemoveComment and
                    // are skipped.
                    if (ParsingUtils.IsBadString(text))
                        continue;
                    if (text.StartsWith("["))
                    {
                        Console.WriteLine("section " + ParsingUtils.MakeGoodSection(text));
                        continue;
                    }
                    string key, value;
                    if (!ParsingUtils.SplitLeftFromRight(text, out key, out value))
                        continue;
                    // Only values containing a comma are tried as number lists. GetNumbers gives
                    // null for a bad item or a trailing comma, and then the raw value is printed.
                    List<int> numbers = value.IndexOf(',') >= 0 ? ParsingUtils.GetNumbers(value, ',') : null;
                    if (numbers != null)
                        Console.WriteLine("  {0} = numbers {1}", key, string.Join(" ", numbers));
                    else
                        Console.WriteLine("  {0} = {1}", key, value);
                }
            }
            Console.WriteLine(parseCounter);

            ManagedSolneTortate state = new ManagedSolneTortate();
            state.ProcessingState = ProcessingStateType.Queued;
            Print(state);
            state.ProcessingState = ProcessingStateType.Downloading;
            Print(state);
            // Four steps: 25, 50, 75, 100.
            for (int progress = 25; progress <= 100; progress += 25)
            {
                state.Progress = progress;
                Print(state);
            }
            state.ProcessingState = ProcessingStateType.Finished;
            Print(state);
        }

        static void Print(ManagedSolneTortate state)
        {
            Console.WriteLine("{0,-12} {1,-9} {2,-21} progress {3}",
                state.ProcessingState, state.ActivityState, state.Icon, state.Progress);
        }
    }
}
