using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace eCompile
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Matches AppendText's signature so AppendText can pass itself to Control.Invoke.
        /// </summary>
        delegate void AppendTextDelegate(RichTextBox textbox, string text);

        /// <summary>
        /// Holds the running compiler process, or null when idle; timerWait_Tick sets it back to
        /// null once the process has exited.
        /// </summary>
        private Process proc;
        /// <summary>
        /// Holds a path only while one folder click runs; the handler moves it to lastFolderPath
        /// and clears it before returning.
        /// </summary>
        private string folderPath;
        private string lastFolderPath;
        /// <summary>
        /// Holds a path only while one script click runs; the handler moves it to lastSrcPath and
        /// clears it before returning.
        /// </summary>
        private string srcPath;
        private string lastSrcPath;
        private string eCompilePath;
        /// <summary>
        /// Counts every .src file below the startup directory, recursively. With 40 files, the bar
        /// is full after 40 "Compiling: " lines on standard output.
        /// </summary>
        private int srcFilesCount;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Every action checks that this fixed path exists before it shows a dialog or starts a
            // process.
            this.eCompilePath = Path.Combine(Application.StartupPath, "scripts", "ecompile.exe");
            srcFilesCount = Directory.GetFiles(Application.StartupPath, "*.src", SearchOption.AllDirectories).Length;
            progressBar.Maximum = srcFilesCount;
        }

        /// <summary>
        /// Returns the chosen file, or null if the compiler is missing or the dialog is cancelled;
        /// callers skip compiling on null.
        /// </summary>
        private string SelecteScriptFile()
        {
            if (!File.Exists(this.eCompilePath))
            {
                MessageBox.Show(this.eCompilePath + " not found!" + "\n\n" + "Please place this application inside the main pol directory.", "eCompile: Error", MessageBoxButtons.OK);
                return null;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "eScript files (*.src)|*.src|ASP files (*.asp)|*.asp";
            openFileDialog.InitialDirectory = Application.StartupPath;
            openFileDialog.Title = "Select an eScript file";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                return openFileDialog.FileName;
            }

            return null;
        }

        /// <summary>
        /// Same contract as SelecteScriptFile, but for a folder: null on a missing compiler or a
        /// cancelled dialog.
        /// </summary>
        private string SelectFolderPath()
        {
            if (!File.Exists(this.eCompilePath))
            {
                MessageBox.Show(this.eCompilePath + " not found!" + "\n\n" + "Please place this application inside the main pol directory.", "eCompile: Error", MessageBoxButtons.OK);
                return null;
            }

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            // Select the base folder for compiling
            folderBrowserDialog.SelectedPath = Application.StartupPath;     // Default path to selector
            folderBrowserDialog.ShowNewFolderButton = false;                // Not allowing new folders

            // Set the path
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                return folderBrowserDialog.SelectedPath;
            }

            return null;
        }

        /// <summary>
        /// Clears the console and resets the progress bar, then starts ecompile with the given
        /// arguments; the toolbar stays disabled until the timer sees the process exit, so a second
        /// run cannot replace proc mid-run.
        /// </summary>
        private void Starter(string args)
        {
            if (!File.Exists(this.eCompilePath))
            {
                MessageBox.Show(this.eCompilePath + " not found!" + "\n\n" + "Please place this application inside the main pol directory.", "eCompile: Error", MessageBoxButtons.OK);
                return;
            }

            txtConsole.Clear();
            progressBar.Value = 0;

            proc = new Process();

            // This is how it should be done: ecompile -A -b -f scripts\test1.src
            proc.StartInfo.FileName = this.eCompilePath;

            proc.StartInfo.Arguments = args;

            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;

            proc.StartInfo.CreateNoWindow = true;
            // Stream redirection requires UseShellExecute to be false.
            proc.StartInfo.UseShellExecute = false;
            proc.EnableRaisingEvents = true;

            proc.OutputDataReceived += new DataReceivedEventHandler(proc_OutputDataReceived);
            proc.ErrorDataReceived += new DataReceivedEventHandler(proc_ErrorDataReceived);

            proc.Start();
            // Asynchronous line reads may begin only after Start; each line then raises the data
            // handlers on a thread-pool thread, not the UI thread.
            proc.BeginOutputReadLine();
            proc.BeginErrorReadLine();
            
            timerWait.Start();

            progressBar.Visible = true;
            toolStrip.Enabled = false;
        }

        void proc_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                string line = e.Data;

                if (line.Contains("Compiling: "))
                {
                    StringBuilder replaceString = new StringBuilder(line);
                    replaceString.Replace("Compiling: ", "Compiling: file://");

                    AppendText(txtConsole, replaceString.ToString());

                    // Update the progress bar to show where we are at.
                    this.Invoke(new MethodInvoker(delegate { progressBar.Increment(1); }));

                    return;
                }

                // "File: " lines get the same link prefix but do not step the progress bar.
                if (line.Contains("File: "))
                {
                    StringBuilder replaceString = new StringBuilder(line);
                    replaceString.Replace("File: ", "File: file://");

                    AppendText(txtConsole, replaceString.ToString());

                    return;
                }

                AppendText(txtConsole, line);
            }
        }

        void proc_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                string line = e.Data;

                // "Compiling: " lines on standard error are linked but not counted toward
                // progress.
                if (line.Contains("Compiling: "))
                {
                    StringBuilder replaceString = new StringBuilder(line);
                    replaceString.Replace("Compiling: ", "Compiling: file://");

                    AppendText(txtConsole, replaceString.ToString());

                    return;
                }

                AppendText(txtConsole, line);
            }
        }

        // This little snippit is to attempt to cross-thread
        // issues - allowing us to write to the textbox control..
        private void AppendText(RichTextBox textbox, string text)
        {
            // Called from the reader threads, the method re-enters itself through Invoke, and the
            // second call runs on the UI thread where InvokeRequired is false.
            if (textbox.InvokeRequired)
            {
                textbox.Invoke(new AppendTextDelegate(AppendText), textbox, text);
                return;
            }

            // A newline is added because e.Data has no line terminator.
            textbox.AppendText(text + "\n");
        }

        private void timerWait_Tick(object sender, EventArgs e)
        {
            // Are we still running?
            if (proc != null)
            {
                // Once the process has exited, it restores the idle UI state and clears proc so
                // the next tick does nothing.
                if (proc.HasExited)
                {
                    proc = null;

                    // Turn off the timer
                    timerWait.Stop();
                    progressBar.Visible = false;
                    toolStrip.Enabled = true;
                }
                else
                {
                    // A zero timeout returns at once, so the UI thread never blocks here.
                    proc.WaitForExit(0);
                }
            }
        }

        private void btnCompileAll_Click(object sender, EventArgs e)
        {
            Starter("-A -b -f");
        }

        private void btnCompileScript_Click(object sender, EventArgs e)
        {
            if (srcPath != null)
            {
                // The path is wrapped in quotes so that a path with spaces reaches ecompile as a
                // single argument.
                Starter("\"" + srcPath + "\"");
            }
            else
            {
                srcPath = SelecteScriptFile();

                if (srcPath != null)
                {
                    Starter("\"" + srcPath + "\"");
                }
            }
            
            // Moving the path to lastSrcPath lets "Last Script" repeat it; clearing srcPath sends
            // the next click back to the dialog.
            if (srcPath != null)
            {
                lastSrcPath = srcPath;
                srcPath = null;
            }
        }

        private void btnCompileLastScript_Click(object sender, EventArgs e)
        {
            if (lastSrcPath != null)
            {
                // Repeats the last compiled script without a dialog, or prints a hint if no script
                // has been chosen yet.
                Starter("\"" + lastSrcPath + "\"");
            }
            else
            {
                txtConsole.Clear();
                AppendText(txtConsole, "You haven't selected a file to compile yet...");
            }
        }

        private void btnCompileFolder_Click(object sender, EventArgs e)
        {
            if (this.folderPath != null)
            {
                Starter("-A -b -f \"" + folderPath + "\"");
            }
            else
            {
                this.folderPath = SelectFolderPath();

                if (this.folderPath != null)
                {
                    Starter("-A -b -f \"" + folderPath + "\"");
                }
            }

            // Same hand-off as the script button: the folder becomes lastFolderPath and folderPath
            // is cleared.
            if (folderPath != null)
            {
                lastFolderPath = folderPath;
                folderPath = null;
            }
        }

        private void btnCompileLastFolder_Click(object sender, EventArgs e)
        {
            if (this.lastFolderPath != null)
            {
                Starter("-A -b -f \"" + this.lastFolderPath + "\"");
            }
            else
            {
                txtConsole.Clear();
                AppendText(txtConsole, "You haven't selected a folder to compile yet...");
            }
        }

        private void txtConsole_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
        }
    }
}
