/*
 * Checks the native-facing helpers exposed by Module1: file flag queries, one-level directory
 * creation, path joining through native string buffers, key filters, zoom stepping, distance
 * scaling and the licence check. Managed strings are copied to unmanaged memory or native buffers
 * before each call, and that memory is freed afterwards.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class Module1Tests
    {
        /// <summary>
        /// Copies the path to an unmanaged ANSI string because GetFileFlags takes a raw sbyte
        /// pointer; the finally block frees it even when the call throws.
        /// </summary>
        private static int Flags(string path)
        {
            var text = Marshal.StringToHGlobalAnsi(path);
            try { return Module1.GetFileFlags((sbyte*)text); }
            finally { Marshal.FreeHGlobal(text); }
        }

        private static int Ensure(string path)
        {
            var text = Marshal.StringToHGlobalAnsi(path);
            try { return Module1.EnsureDirectory((sbyte*)text); }
            finally { Marshal.FreeHGlobal(text); }
        }

        [Fact]
        public void AListNodeReleasesItsObjectOnceWhenDisposed()
        {
            // Disposing twice must not release a second time, or the test's own CFRelease below
            // would no longer be the last one.
            void* value = CoreFoundation.CFBridgingRetain("a");
            var node = new PTTreeNode { ObjectReference = value };
            node.Dispose();
            node.Dispose();
            CoreFoundation.CFRelease(value);
            // The test's release was the last one: nothing is left to release.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => CoreFoundation.CFRelease(value));
        }

        [Fact]
        public void FileFlagsTellFoldersFilesHiddenAndReadOnly()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string plain = Path.Combine(dir, "a.txt"), hidden = Path.Combine(dir, ".b.txt"), locked = Path.Combine(dir, "c.txt");
            File.WriteAllText(plain, "x");
            File.WriteAllText(hidden, "x");
            File.WriteAllText(locked, "x");
            File.SetAttributes(locked, FileAttributes.ReadOnly);
            // The expected sets differ only where the cases differ: 16 for the folder against 8
            // for files, 4 missing for the dot-named file, 2 missing for the read-only one, and 0
            // for a path that does not exist.
            Assert.Equal(16 | 4 | 2, Flags(dir));
            Assert.Equal(8 | 4 | 2, Flags(plain));
            Assert.Equal(8 | 2, Flags(hidden));
            Assert.Equal(8 | 4, Flags(locked));
            Assert.Equal(0, Flags(Path.Combine(dir, "missing")));
        }

        [Fact]
        public void EnsureDirectoryCreatesOneLevelAndReportsAMissingParent()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Creating an existing folder again also returns 0. A path whose parent is missing
            // gives 4059 and creates nothing.
            Assert.Equal(0, Ensure(dir));
            Assert.True(Directory.Exists(dir));
            Assert.Equal(0, Ensure(dir));
            Assert.Equal(4059, Ensure(Path.Combine(dir, "x", "y")));
            Assert.False(Directory.Exists(Path.Combine(dir, "x")));
        }

        /// <summary>
        /// Both buffers start zeroed and are filled by MarshalString. The append writes into a,
        /// which is read back into a managed string before either buffer is disposed; reading it
        /// after DisposeNative would use released memory.
        /// </summary>
        private static string Join(string path, string component, bool viaComponent)
        {
            std.NativeBuffer2 a = default, b = default;
            StringUtils.MarshalString(path, &a);
            StringUtils.MarshalString(component, &b);
            if (viaComponent) Module1.AppendPathComponent(&a, &b);
            else Module1.AppendPathPart(&a, &b);
            string joined = Module1.NewSystemString(&a);
            Module1.DisposeNative(&a);
            Module1.DisposeNative(&b);
            return joined;
        }

        [Fact]
        public void PathJoinAddsOneSeparatorOnlyWhenNeeded()
        {
            // Both join routines must agree: a trailing separator on the base is not doubled, and
            // an empty base yields the component alone.
            foreach (bool viaComponent in new[] { false, true })
            {
                Assert.Equal("C:\\out\\a", Join("C:\\out", "a", viaComponent));
                Assert.Equal("C:\\out\\a", Join("C:\\out\\", "a", viaComponent));
                Assert.Equal("a", Join("", "a", viaComponent));
            }
        }

        [Fact]
        public void KeyFiltersAcceptDigitsDeleteAndSeparatorsOnly()
        {
            // Top-row and numpad digits count as numbers; letters and function keys do not.
            // Backspace counts as delete, and the period is a separator while the comma is not.
            Assert.True(Module1.IsNumber(new KeyEventArgs(Keys.D7)));
            Assert.True(Module1.IsNumber(new KeyEventArgs(Keys.NumPad9)));
            Assert.False(Module1.IsNumber(new KeyEventArgs(Keys.A)));
            Assert.False(Module1.IsNumber(new KeyEventArgs(Keys.F1)));
            Assert.True(Module1.IsDelete(new KeyEventArgs(Keys.Back)));
            Assert.False(Module1.IsDelete(new KeyEventArgs(Keys.D0)));
            Assert.True(Module1.IsSeparator(new KeyEventArgs(Keys.OemPeriod)));
            Assert.False(Module1.IsSeparator(new KeyEventArgs(Keys.Oemcomma)));
        }

        [Fact]
        public void ZoomStepsByTenthsAndClampsToItsRange()
        {
            // Off-grid values land on the next tenth in the zoom direction (0.55 in gives 0.6,
            // 0.15 out gives 0.1), and on-grid values move one step (0.5 out gives 0.4). The float
            // results are compared to four decimal places.
            Assert.Equal(0.6f, Module1.NextZoomLevel(0.55f, 0.1f, 1f, ZoomDirection.ZoomDirectionIn), 4);
            Assert.Equal(2.1f, Module1.NextZoomLevel(2f, 0.1f, 4f, ZoomDirection.ZoomDirectionIn), 4);
            Assert.Equal(1f, Module1.NextZoomLevel(0.95f, 0.1f, 1f, ZoomDirection.ZoomDirectionIn), 4);
            Assert.Equal(0.4f, Module1.NextZoomLevel(0.5f, 0.1f, 1f, ZoomDirection.ZoomDirectionOut), 4);
            Assert.Equal(0.1f, Module1.NextZoomLevel(0.15f, 0.1f, 1f, ZoomDirection.ZoomDirectionOut), 4);
        }

        [Fact]
        public void ScaleDistanceConvertsPixelsToPoints()
        {
            // 300 pixels at 300 per inch is one inch, which is 72 points. The first argument may
            // be null.
            Assert.Equal(72.0, Module1.ScaleDistance(null, 300.0, 300.0));
        }

        [Fact]
        public void LicenceCheckRefusesWithoutARegistration()
        {
            // With no registration present, CheckLicense returns 1 and IsLicensed reports false.
            Assert.Equal(1, Module1.CheckLicense());
            Assert.False(Module1.IsLicensed());
        }
    }
}
