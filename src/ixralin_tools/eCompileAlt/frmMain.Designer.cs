namespace eCompile
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnCompileAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCompileScript = new System.Windows.Forms.ToolStripButton();
            this.btnCompileLastScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCompileFolder = new System.Windows.Forms.ToolStripButton();
            this.btnCompileLastFolder = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.timerWait = new System.Windows.Forms.Timer(this.components);
            this.txtConsole = new System.Windows.Forms.RichTextBox();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCompileAll,
            this.toolStripSeparator1,
            this.btnCompileScript,
            this.btnCompileLastScript,
            this.toolStripSeparator2,
            this.btnCompileFolder,
            this.btnCompileLastFolder});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(623, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // btnCompileAll
            // 
            this.btnCompileAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompileAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCompileAll.Image")));
            this.btnCompileAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompileAll.Name = "btnCompileAll";
            this.btnCompileAll.Size = new System.Drawing.Size(23, 22);
            this.btnCompileAll.Text = "Compile - All";
            this.btnCompileAll.Click += new System.EventHandler(this.btnCompileAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCompileScript
            // 
            this.btnCompileScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompileScript.Image = ((System.Drawing.Image)(resources.GetObject("btnCompileScript.Image")));
            this.btnCompileScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompileScript.Name = "btnCompileScript";
            this.btnCompileScript.Size = new System.Drawing.Size(23, 22);
            this.btnCompileScript.Text = "Compile - Script";
            this.btnCompileScript.Click += new System.EventHandler(this.btnCompileScript_Click);
            // 
            // btnCompileLastScript
            // 
            this.btnCompileLastScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompileLastScript.Image = ((System.Drawing.Image)(resources.GetObject("btnCompileLastScript.Image")));
            this.btnCompileLastScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompileLastScript.Name = "btnCompileLastScript";
            this.btnCompileLastScript.Size = new System.Drawing.Size(23, 22);
            this.btnCompileLastScript.Text = "Compile - Last Script";
            this.btnCompileLastScript.Click += new System.EventHandler(this.btnCompileLastScript_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCompileFolder
            // 
            this.btnCompileFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompileFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnCompileFolder.Image")));
            this.btnCompileFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompileFolder.Name = "btnCompileFolder";
            this.btnCompileFolder.Size = new System.Drawing.Size(23, 22);
            this.btnCompileFolder.Text = "Compile - Folder";
            this.btnCompileFolder.Click += new System.EventHandler(this.btnCompileFolder_Click);
            // 
            // btnCompileLastFolder
            // 
            this.btnCompileLastFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCompileLastFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnCompileLastFolder.Image")));
            this.btnCompileLastFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCompileLastFolder.Name = "btnCompileLastFolder";
            this.btnCompileLastFolder.Size = new System.Drawing.Size(23, 22);
            this.btnCompileLastFolder.Text = "Compile - Last Folder";
            this.btnCompileLastFolder.Click += new System.EventHandler(this.btnCompileLastFolder_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 231);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(623, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip";
            // 
            // progressBar
            // 
            this.progressBar.MarqueeAnimationSpeed = 25;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            this.progressBar.Step = 1;
            this.progressBar.Visible = false;
            // 
            // timerWait
            // 
            this.timerWait.Tick += new System.EventHandler(this.timerWait_Tick);
            // 
            // txtConsole
            // 
            this.txtConsole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConsole.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtConsole.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsole.Location = new System.Drawing.Point(0, 28);
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.ReadOnly = true;
            this.txtConsole.ShortcutsEnabled = false;
            this.txtConsole.Size = new System.Drawing.Size(623, 200);
            this.txtConsole.TabIndex = 3;
            this.txtConsole.Text = "";
            this.txtConsole.WordWrap = false;
            this.txtConsole.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtConsole_LinkClicked);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 253);
            this.Controls.Add(this.txtConsole);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "POL Tools: Alt eCompile";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnCompileAll;        
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripButton btnCompileScript;
        private System.Windows.Forms.ToolStripButton btnCompileFolder;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Timer timerWait;
        private System.Windows.Forms.ToolStripButton btnCompileLastScript;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnCompileLastFolder;
        private System.Windows.Forms.RichTextBox txtConsole;
    }
}
