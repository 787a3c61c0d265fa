/*
 * Runs end-to-end tests of the program. Each test copies the built output into a fresh temp folder
 * and may add a shell-script ngen.exe or a managed target there. It then starts the program under
 * mono and checks its exit code, console output, files or X windows. The constructor and Dispose
 * bracket every test: the folder is made, the last started process is killed, and the folder is
 * deleted. Windows are inspected as xwininfo text and closed with a raw X client message, while
 * Target reads private MainFrm state by reflection so names match the program's own choice.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

namespace PeldaTia.NativeCodeBuilder.Tests {
    // Each job tried as a user would: the program as it is built (with the stand-ins beside it), copied into a
    // folder whose path holds a space and started by mono on the X display of the test run.
    public class JobTests : IDisposable {
        private const string Title = "软件速度优化";
        /// <summary>
        /// The space in the name tests argument quoting, and the GUID keeps the folders of separate
        /// tests apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "native code " + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds the last started process so Dispose can kill it. Tests that start twice overwrite
        /// it only after the first run has exited.
        /// </summary>
        private Process program;

        public JobTests() {
            Directory.CreateDirectory(this.dir);
            // Copies only top-level files of the test output; subfolders are not copied.
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory)) {
                File.Copy(file, Path.Combine(this.dir, Path.GetFileName(file)));
            }
        }

        public void Dispose() {
            // Kill and wait before deleting, so the folder is not removed while the program still
            // runs from it.
            if (this.program != null && !this.program.HasExited) {
                this.program.Kill();
                this.program.WaitForExit();
            }
            Directory.Delete(this.dir, true);
        }

        [Fact]
        public void StartShowsTheDialog() {
            this.SlowInstall();
            this.program = this.Start();
            string windows = this.WaitForDialog();
            Assert.Contains("\"" + Title + "\"", windows);
            Assert.Contains("\"正在针对您的处理器优化" + Target().SoftName + "，请稍侯...\"", windows);
            // xwininfo prints geometry as WxH+X+Y, so this is a 48 by 48 window placed at 16,16 in
            // its parent.
            Assert.Contains("48x48+16+16", windows);
        }

        [Fact]
        public void OptimizeRebuildsTheNativeImageAndCloses() {
            string target = this.ManagedTarget();
            this.program = this.Start();
            // Reading to end of stream returns once the program closes its output and keeps it
            // from blocking on a full pipe.
            string output = this.program.StandardOutput.ReadToEnd();
            // 120000 ms is two minutes for the real native build.
            Assert.True(this.program.WaitForExit(120000));
            Assert.Equal(0, this.program.ExitCode);
            Assert.Contains("Now Optimizing ,Please wait a while ...", output);
            Assert.True(File.Exists(target + ".so"));
        }

        [Fact]
        public void MistakesInNgenStillCloseTheDialog() {
            // No target in the folder: the stand-in for ngen reports it.
            this.program = this.Start();
            Assert.True(this.program.WaitForExit(60000));
            string err = this.program.StandardError.ReadToEnd();
            // The error text is the assertion message, so a failure shows what the program wrote.
            Assert.True(0 == this.program.ExitCode, err);
            // Non-empty stderr shows the ngen failure was reported, yet the exit code stayed 0.
            Assert.NotEqual("", err);
            // No ngen.exe: both calls swallow the error.
            File.Delete(Path.Combine(this.dir, "ngen.exe"));
            this.program = this.Start();
            Assert.True(this.program.WaitForExit(60000));
            Assert.Equal(0, this.program.ExitCode);
        }

        [Fact]
        public void ClosingWhileInstallingExitsAtOnce() {
            this.SlowInstall();
            this.program = this.Start();
            this.WaitForDialog();
            // The marker comes from the SlowInstall script, so the close below lands while install
            // is still sleeping.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(this.dir, "installing")), 30000));
            CloseWindow(this.DialogWindow());
            // Ten seconds is far below the script's 60-second sleep, so the exit cannot come from
            // ngen finishing.
            Assert.True(this.program.WaitForExit(10000));
        }

        [Fact]
        public void SecondStartEndsAndTheFirstGoesOn() {
            this.SlowInstall();
            this.program = this.Start();
            this.WaitForDialog();
            using (Process second = this.Start()) {
                Assert.True(second.WaitForExit(30000));
            }
            // Gives the first instance a moment in which it would exit if the second start had
            // closed it.
            Thread.Sleep(1000);
            Assert.False(this.program.HasExited);
            Assert.Contains(Title, Windows());
        }

        [Fact]
        public void BuildAndDelNativeCodeRunNgenOfTheRuntimeDirectory() {
            string target = this.ManagedTarget();
            using (MainFrm form = new MainFrm()) {
                // The path is quoted because the folder name holds a space.
                form.BuildNativeCode("install \"" + target + "\"");
                Assert.True(File.Exists(target + ".so"));
                // Both wait for ngen: right after the uninstall returns, the native image is gone.
                form.DelNativeCode("uninstall \"" + target + "\"");
                Assert.False(File.Exists(target + ".so"));
            }
        }

        // SoftName and the file name of the target, as DetectVersion names them.
        private static (string SoftName, string FileName) Target() {
            using (MainFrm form = new MainFrm()) {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // DetectVersion must run first because it sets the two fields read below.
                typeof(MainFrm).GetMethod("DetectVersion", flags).Invoke(form, null);
                string softExe = (string)typeof(MainFrm).GetField("SoftExe", flags).GetValue(form);
                // SoftExe may be wrapped in quotes, which are trimmed before taking the file name.
                return ((string)typeof(MainFrm).GetField("SoftName", flags).GetValue(form), Path.GetFileName(softExe.Trim('"')));
            }
        }

        // A managed .exe under the target's name, in the program's folder.
        private string ManagedTarget() {
            string target = Path.Combine(this.dir, Target().FileName);
            // The program's own exe is used so the target is a real managed assembly.
            File.Copy(Path.Combine(this.dir, "NativeCodeBuilder.exe"), target);
            return target;
        }

        // An ngen.exe whose install marks that it runs, then takes a minute.
        private void SlowInstall() {
            // Only an install call creates the marker in its working directory and then becomes
            // sleep 60; any other call does nothing.
            File.WriteAllText(Path.Combine(this.dir, "ngen.exe"), "#!/bin/sh\n[ \"$1\" = install ] && touch installing && exec sleep 60\n");
        }

        private Process Start() {
            ProcessStartInfo info = new ProcessStartInfo("mono", "NativeCodeBuilder.exe") {
                WorkingDirectory = this.dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            return Process.Start(info);
        }

        // Waits until the dialog shows its label.
        private string WaitForDialog() {
            string windows = null;
            // The assignment inside the lambda keeps the last tree read, so the caller gets it
            // without querying again.
            Assert.True(SpinWait.SpinUntil(() => (windows = Windows()).Contains("，请稍侯...\""), 30000));
            return windows;
        }

        private static string Windows() {
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-root -tree") {
                UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8
            };
            // A UTF-8 locale lets xwininfo print the window names as UTF-8, matching the decoding
            // set above and the strings searched for.
            info.EnvironmentVariables["LC_ALL"] = "C.UTF-8";
            using (Process xwininfo = Process.Start(info)) {
                return xwininfo.StandardOutput.ReadToEnd();
            }
        }

        private IntPtr DialogWindow() {
            string line = Windows().Split('\n').First(l => l.Contains("\"" + Title + "\""));
            // Tree lines start with a hex id such as 0x2a00005, and base-16 Convert accepts the 0x
            // prefix.
            return new IntPtr(Convert.ToInt64(line.Trim().Split(' ')[0], 16));
        }

        /// <summary>
        /// 192 bytes is the size of the XEvent union with 8-byte longs, which XSendEvent may read
        /// in full.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XClientMessageEvent {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, message_type;
            public int format;
            public IntPtr l0, l1, l2, l3, l4;
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);

        // Asks the window to close, as a window manager does when the user closes it.
        private static void CloseWindow(IntPtr window) {
            // A zero name opens the display given by the DISPLAY variable.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // Type 33 is ClientMessage and format 32 means the data words are longs; l0 carries
            // the WM_DELETE_WINDOW atom.
            XClientMessageEvent e = new XClientMessageEvent {
                type = 33, window = window, format = 32,
                message_type = XInternAtom(display, "WM_PROTOCOLS", false), l0 = XInternAtom(display, "WM_DELETE_WINDOW", false)
            };
            // A zero event mask delivers the event to the client that created the window.
            XSendEvent(display, window, false, IntPtr.Zero, ref e);
            XCloseDisplay(display);
        }
    }
}
