/*
 * Runs the .NET native image generator (ngen) against one fixed executable in the startup folder
 * while a small form shows a progress message. On load the form sets the product name and the
 * quoted exe path, then starts a worker thread. The worker uninstalls any existing native image
 * and, on OS major version 5 or later, installs a new one. When the worker finishes it posts a
 * close back to the UI thread; closing the form earlier aborts the worker if it is still alive.
 */
namespace PeldaTia.NativeCodeBuilder {
    public partial class MainFrm {
        /// <summary>
        /// Handlers are wired before the controls exist. This works because Load only fires once
        /// the form is shown, after InitializeComponent has run.
        /// </summary>
        public MainFrm() {
            base.Closing += new global::System.ComponentModel.CancelEventHandler(this.MainFrm_Closing);
            base.Load += new global::System.EventHandler(this.MainFrm_Load);
            this.Font = global::System.Drawing.SystemFonts.MessageBoxFont;

            this.InitializeComponent();
        }

        private void DetectVersion() {
            this.SoftName = "德语助手";
            // The path is wrapped in double quotes so ngen receives it as one argument even if the
            // startup folder contains spaces.
            this.SoftExe = "\"" + global::System.IO.Path.Combine(global::System.Windows.Forms.Application.StartupPath, "Dehelper.Main.exe") + "\"";
        }

        private void MainFrm_Load(object sender, global::System.EventArgs e) {
            // DetectVersion must run first, because both the label text and the worker's ngen
            // arguments read SoftName and SoftExe.
            this.DetectVersion();
            this.Label1.Text = "正在针对您的处理器优化@soft，请稍侯...".Replace("@soft", this.SoftName);
            // Each ngen run blocks until the child process exits, so the work is kept off the UI
            // thread.
            this.StartUpProgressThread = new global::System.Threading.Thread(new global::System.Threading.ThreadStart(this.MainLoad));
            this.StartUpProgressThread.Start();
        }

        private void CloseMe(object sender, global::System.EventArgs e) {
            base.Close();
        }

        private void MainLoad() {
            this.DelNativeCode("uninstall " + this.SoftExe);
            global::System.Console.Write("Now Optimizing ,Please wait a while ...\r\n" + "正在优化@soft文件，请稍候...".Replace("@soft", this.SoftName));
            // Below major version 5 the install is skipped; the form closes all the same.
            if (global::System.Environment.OSVersion.Version.Major >= 5) {
                this.BuildNativeCode("install " + this.SoftExe);
            }
            // MainLoad runs on the worker thread, so the close is posted to the UI thread with
            // BeginInvoke rather than calling Close directly.
            this.BeginInvoke(new global::System.EventHandler(this.CloseMe));
        }

        public void BuildNativeCode(string Arguments) {
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder(1024);
            int length = 0;
            // The buffer is filled with the running runtime's directory, and ngen.exe is appended
            // to it with no separator added.
            GetCORSystemDirectory(stringBuilder, stringBuilder.Capacity, ref length);
            global::System.Diagnostics.ProcessStartInfo processStartInfo = new global::System.Diagnostics.ProcessStartInfo(stringBuilder.ToString() + "ngen.exe", Arguments);
            processStartInfo.CreateNoWindow = true;
            processStartInfo.UseShellExecute = false;
            processStartInfo.WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Minimized;
            // Any failure to start or wait on ngen is swallowed, so MainLoad always goes on to its
            // next step and the form still closes.
            try {
                using (global::System.Diagnostics.Process process = global::System.Diagnostics.Process.Start(processStartInfo)) {
                    process.WaitForExit();
                }
            } catch (global::System.Exception) {
            }
        }

        /// <summary>
        /// Same steps as BuildNativeCode; only the Arguments the caller passes differ.
        /// </summary>
        public void DelNativeCode(string Arguments) {
            global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder(1024);
            int length = 0;
            GetCORSystemDirectory(stringBuilder, stringBuilder.Capacity, ref length);
            global::System.Diagnostics.ProcessStartInfo processStartInfo = new global::System.Diagnostics.ProcessStartInfo(stringBuilder.ToString() + "ngen.exe", Arguments);
            processStartInfo.CreateNoWindow = true;
            processStartInfo.UseShellExecute = false;
            processStartInfo.WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Minimized;
            try {
                using (global::System.Diagnostics.Process process = global::System.Diagnostics.Process.Start(processStartInfo)) {
                    process.WaitForExit();
                }
            } catch (global::System.Exception) {
            }
        }

        /// <summary>
        /// Runs when the form closes, whether the worker posted the close or the user closed it
        /// early. A worker that is still alive at that point is aborted.
        /// </summary>
        private void MainFrm_Closing(object sender, global::System.ComponentModel.CancelEventArgs e) {
            if (this.StartUpProgressThread != null) {
                try {
                    if (this.StartUpProgressThread.IsAlive) {
                        this.StartUpProgressThread.Abort();
                    }
                } catch (global::System.Threading.ThreadAbortException) {
                }
            }
        }
    }
}
