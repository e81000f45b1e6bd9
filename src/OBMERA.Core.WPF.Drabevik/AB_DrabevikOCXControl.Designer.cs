namespace OBMERA.Core.WPF.Drabevik
{
    partial class AB_DrabevikOCXControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AB_DrabevikOCXControl));
            this.axDrabevik = new AxNLLib.AxDrabevik();
            ((System.ComponentModel.ISupportInitialize)(this.axDrabevik)).BeginInit();
            this.SuspendLayout();
            // 
            // axDrabevik
            // 
            this.axDrabevik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axDrabevik.Enabled = true;
            this.axDrabevik.Location = new System.Drawing.Point(0, 0);
            this.axDrabevik.Name = "axDrabevik";
            this.axDrabevik.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axDrabevik.OcxState")));
            this.axDrabevik.Size = new System.Drawing.Size(205, 191);
            this.axDrabevik.TabIndex = 0;
            this.axDrabevik.ConnectStateChanged += new System.EventHandler(this.axDrabevik_ConnectStateChanged);
            this.axDrabevik.FunctionKeyChanged += new System.EventHandler(this.axDrabevik_FunctionKeyChanged);
            this.axDrabevik.ControlChanged += new System.EventHandler(this.axDrabevik_OnControlChanged);
            this.axDrabevik.OnClick += new System.EventHandler(this.axDrabevik_OnClick);
            this.axDrabevik.Received += new System.EventHandler(this.axDrabevik_Received);
            this.axDrabevik.Refreshed += new System.EventHandler(this.ax_Drabevik_Refreshed);
            // 
            // AB_DrabevikOCXControl
            // 
            this.Controls.Add(this.axDrabevik);
            this.Name = "AB_DrabevikOCXControl";
            this.Size = new System.Drawing.Size(205, 191);
            ((System.ComponentModel.ISupportInitialize)(this.axDrabevik)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxNLLib.AxDrabevik axDrabevik;
    }
}
