namespace PeldaTia.NativeCodeBuilder {
    partial class MainFrm : global::System.Windows.Forms.Form {
        protected override void Dispose(bool disposing) {
            try {
                if (disposing) {
                    if (this.components != null) {
                        this.components.Dispose();
                    }
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(global::PeldaTia.NativeCodeBuilder.MainFrm));
            this.Label1 = new global::System.Windows.Forms.Label();
            this.PictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new global::System.Drawing.Point(80, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new global::System.Drawing.Size(304, 56);
            this.Label1.TabIndex = 0;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = (global::System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new global::System.Drawing.Point(16, 16);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new global::System.Drawing.Size(48, 48);
            this.PictureBox1.TabIndex = 1;
            this.PictureBox1.TabStop = false;
            // 
            // MainFrm
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new global::System.Drawing.Size(394, 79);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainFrm";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件速度优化";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        [global::System.Runtime.InteropServices.DllImport("mscoree.dll", EntryPoint = "GetCORSystemDirectory", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int GetCORSystemDirectory([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder Buffer, int BufferLength, ref int Length);

        internal virtual global::System.Windows.Forms.Label Label1 {
            get {
                return this._Label1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label1 = value;
            }
        }

        internal virtual global::System.Windows.Forms.PictureBox PictureBox1 {
            get {
                return this._PictureBox1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._PictureBox1 = value;
            }
        }

        private global::System.ComponentModel.IContainer components;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private global::System.Windows.Forms.Label _Label1;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private global::System.Windows.Forms.PictureBox _PictureBox1;
        private global::System.Threading.Thread StartUpProgressThread;
        private string SoftName;
        private string SoftExe;
    }
}
