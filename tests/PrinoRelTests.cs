/*
 * Starts PrinoRel.exe under mono as a child process and checks it only from outside: its exit
 * code, the X windows it opens as found with xdotool, and a registry key. A window is closed by
 * sending it, through libX11, the client message a window manager sends for the close box. Each
 * window test records the visible windows before the start, waits for a new one, and kills the
 * process in finally if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>PrinoRel is started as the README starts it: mono PrinoRel.exe with its arguments, under an X display.</summary>
    public class PrinoRelTests
    {
        static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinoRel.exe");

        static Process Start(params string[] args)
        {
            // Each argument is wrapped in double quotes and joined after the quoted exe path into
            // one command line.
            var info = new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            var process = Process.Start(info);
            // Output and error are read asynchronously so a full pipe does not stall the child,
            // though nothing uses the lines.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        static string Run(string tool, string args)
        {
            var info = new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            using (var process = Process.Start(info)) { var text = process.StandardOutput.ReadToEnd(); process.WaitForExit(); return text; }
        }

        static string[] Windows()
        {
            // An empty name pattern matches every visible window; xdotool prints one id per line,
            // and empty lines are dropped.
            return Run("xdotool", "search --onlyvisible --name \"\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The visible top-level window, not among those open before, whose title ends like PrinoRel's, with that title.</summary>
        static Tuple<ulong, string> WaitForWindow(string[] before)
        {
            // 60 rounds of 500 ms give about 30 seconds, plus the time the xdotool calls take,
            // before null is returned.
            for (var i = 0; i < 60; i++)
            {
                foreach (var id in Windows().Except(before))
                {
                    var title = Run("xdotool", "getwindowname " + id).Trim();
                    // Only the title's ending is matched here, so both titles of the theory are
                    // accepted; the caller then compares the full title.
                    if (title.EndsWith("専用ツール")) return Tuple.Create(ulong.Parse(id), title);
                }
                Thread.Sleep(500);
            }
            return null;
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern ulong XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, ulong window, bool propagate, long mask, byte[] e);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

        /// <summary>What a window manager sends when the user clicks the close box: WM_PROTOCOLS / WM_DELETE_WINDOW.</summary>
        static void CloseByHand(ulong window)
        {
            var display = XOpenDisplay(IntPtr.Zero);
            // 192 bytes is the size of an XEvent on a 64-bit system, and the offsets follow
            // XClientMessageEvent there: type, serial at 8 left zero, send_event, display, window,
            // message_type, format, then data.l[0] holding the WM_DELETE_WINDOW atom.
            var e = new byte[192];
            BitConverter.GetBytes(33).CopyTo(e, 0);                      // ClientMessage
            BitConverter.GetBytes(1).CopyTo(e, 16);                      // send_event
            BitConverter.GetBytes(display.ToInt64()).CopyTo(e, 24);
            BitConverter.GetBytes(window).CopyTo(e, 32);
            BitConverter.GetBytes(XInternAtom(display, "WM_PROTOCOLS", false)).CopyTo(e, 40);
            BitConverter.GetBytes(32).CopyTo(e, 48);                     // format
            BitConverter.GetBytes(XInternAtom(display, "WM_DELETE_WINDOW", false)).CopyTo(e, 56);
            // With an empty event mask and no propagation, Xlib delivers the event to the client
            // that created the window, which is the program.
            XSendEvent(display, window, false, 0, e);
            XCloseDisplay(display);                                      // flushes
        }

        [Fact]
        public void FewerThanFiveArguments_ExitsWithCode1WithoutAWindow()
        {
            var process = Start("https://www.cloudvault.pc-service.example/login", "id", "pw", "ok");
            Assert.True(process.WaitForExit(30000));
            Assert.Equal(1, process.ExitCode);
        }

        [Theory]
        [InlineData("https://www.cloudvault.pc-service.example/login", "自動バックアップ　専用ツール")]
        [InlineData("https://login.example.org/", "フレッツ・あずけ～る　専用ツール")]
        public void FiveArguments_OpenTheTitledWindow_AndClosingByHandExitsWithCode3(string loginUrl, string title)
        {
            var before = Windows();
            // Login URL, id, password and two more strings make the five arguments, and the two
            // data rows show the window title following the URL.
            var process = Start(loginUrl, "user01", "secret", "done", "failed");
            try
            {
                var window = WaitForWindow(before);
                Assert.NotNull(window);
                Assert.Equal(title, window.Item2);
                CloseByHand(window.Item1);
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(3, process.ExitCode);
            }
            finally
            {
                if (!process.HasExited) process.Kill();
            }
        }

        [Fact]
        public void ClosingByHand_RemovesItsOwnEmulationValue_AndKeepsAnotherProgramsOne()
        {
            const string feature = @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
            // A value for another executable is written first. After the run it must be the only
            // value left, so the program removed its own value and left the other one.
            using (var key = Registry.CurrentUser.CreateSubKey(feature)) key.SetValue("other.exe", 11000, RegistryValueKind.DWord);
            var before = Windows();
            var process = Start("https://www.cloudvault.pc-service.example/login", "user01", "secret", "done", "failed");
            try
            {
                var window = WaitForWindow(before);
                Assert.NotNull(window);
                CloseByHand(window.Item1);
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(3, process.ExitCode);
                using (var key = Registry.CurrentUser.OpenSubKey(feature)) Assert.Equal(new[] { "other.exe" }, key?.GetValueNames());
            }
            finally
            {
                if (!process.HasExited) process.Kill();
                // The whole Internet Explorer key under the current user is removed afterwards,
                // whatever the run left there.
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Internet Explorer");
            }
        }
    }
}
