using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using SpeedDrums;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpeedDrums.Tests
{
    /// <summary>
    /// Each test gets fresh saved progress and its own console, and drives the app as the launcher
    /// does, through the phone stand-in.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        // The pads' centres on the 1080 x 1920 screen, pads 0 to 5.
        static readonly (int X, int Y)[] padCentres = { (174, 1114), (174, 1482), (542, 1114), (542, 1482), (910, 1114), (910, 1482) };
        readonly TextWriter console = Console.Out;
        readonly StringWriter output = new StringWriter();
        readonly TextWriter writer;
        readonly string data = Directory.CreateTempSubdirectory().FullName;

        protected PhoneTest()
        {
            Environment.SetEnvironmentVariable("ANDROID_DATA", data);
            writer = TextWriter.Synchronized(output);
            Console.SetOut(writer);
        }

        public void Dispose()
        {
            while (Phone.Top != null)
                Phone.Back();
            Console.SetOut(console);
            Directory.Delete(data, true);
        }

        /// <summary>What the app and the phone printed.</summary>
        protected string Output
        {
            get { lock (writer) return output.ToString(); }
        }

        protected static void Start() => Phone.Start(typeof(MainActivity).Assembly);

        protected static string Label => Phone.Screen().Split('\n')[0];

        /// <summary>The screen's line for the view with this id.</summary>
        protected static string Line(string id) =>
            Phone.Screen().Split('\n').First(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1) == id);

        protected static string[] Pads(string screen) => Regex.Match(screen, "ovals ([^;\n]*)").Groups[1].Value.Split(' ');

        protected static int Tiles() => int.Parse("0" + Regex.Match(Line("imageView1"), @"rects (\d+)").Groups[1].Value);

        protected static void TouchPad(int pad) => Phone.Touch("imageView1", padCentres[pad].X, padCentres[pad].Y);

        protected static void WaitFor(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Taps each lit pad, told from the unlit ones, which share one colour, until done holds.
        /// </summary>
        protected static void PlayUntil(Func<bool> done, int seconds = 30)
        {
            WaitFor(() =>
            {
                string screen = Phone.Screen();
                if (screen.StartsWith("GameActivity"))
                {
                    string[] pads = Pads(screen);
                    string unlit = pads.GroupBy(pad => pad).OrderByDescending(same => same.Count()).First().Key;
                    for (int i = 0; i < pads.Length; i++)
                        if (pads[i] != unlit)
                            TouchPad(i);
                }
                return done();
            }, seconds);
        }
    }
}
