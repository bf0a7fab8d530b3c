using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class EffectPanesTests
    {
        // What the shell helper hands to the shell, as it traces it, with PATH holding only an
        // xdg-open that links to the given opener (none: no opener at all).
        static string HandedToShell(string opener, Action call)
        {
            string dir = Path.Combine(Path.GetTempPath(), "opener" + Guid.NewGuid()), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(dir);
            if (opener != null)
                File.Copy(opener, Path.Combine(dir, "xdg-open"));
            var seen = new StringWriter();
            var listener = new TextWriterTraceListener(seen);
            Trace.Listeners.Add(listener);
            Environment.SetEnvironmentVariable("PATH", dir);
            try { call(); }
            finally { Trace.Listeners.Remove(listener); Environment.SetEnvironmentVariable("PATH", path); Directory.Delete(dir, true); }
            return seen.ToString().Trim();
        }

        [Fact]
        public void VideoLinkHandsItsPathInTheDataFolderToTheShell()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            Assert.Equal("xdg-open \"" + folder + "\"", HandedToShell("/bin/true", () => Module1.PlayVideo1(null)));
        }
    }
}
