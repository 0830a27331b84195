using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELDALIX;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELDALIX.Tests
{
    /// <summary>
    /// Each test starts the app as the phone does, on a fresh database: HOME is a new folder
    /// holding Documents/, where the app keeps its database file.
    /// </summary>
    public abstract class PhoneTest : IDisposable
    {
        protected readonly string Home = Path.Combine(Path.GetTempPath(), "beldalix-" + Guid.NewGuid().ToString("N"));
        protected readonly Device Phone;
        protected readonly string Launched;

        protected PhoneTest()
        {
            Directory.CreateDirectory(Path.Combine(Home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", Home);
            Phone = new Device(typeof(Splash).Assembly);
            Launched = Phone.Launch();
        }

        /// <summary>
        /// Runs the commands in turn, each one required to be carried out, and returns the last screen.
        /// </summary>
        protected string Run(params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
            {
                screen = Phone.Run(command);
                Assert.False(screen.StartsWith("refused:"), command + " => " + screen);
            }
            return screen;
        }

        /// <summary>
        /// The rows of the lists and spinners on a screen, in order.
        /// </summary>
        protected static List<string> Rows(string screen)
        {
            return screen.Split(Environment.NewLine).Where(l => l.StartsWith("  [")).Select(l => l.Substring(l.IndexOf("] ") + 2)).ToList();
        }

        public void Dispose()
        {
            Directory.Delete(Home, true);
        }
    }
}
