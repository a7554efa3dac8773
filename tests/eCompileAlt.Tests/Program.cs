using System;
using System.IO;
using System.Windows.Forms;

namespace eCompile.Tests
{
    // Runs frmMain as the program does, from this program's own folder (Application.StartupPath),
    // and prints "N passed, N failed" last.
    static class Program
    {
        static readonly string root = Application.StartupPath;
        static readonly string work = Path.Combine(root, "work");
        static int passed;
        static int failed;

        [STAThread]
        static int Main()
        {
            Run("Load sets the progress bar to the number of .src files", LoadCountsSrcFiles);

            Console.WriteLine(passed + " passed, " + failed + " failed");
            return failed == 0 ? 0 : 1;
        }

        static void LoadCountsSrcFiles()
        {
            Write("a.src", "");
            Write(Path.Combine("sub", "b.src"), "");
            Write(Path.Combine("sub", "deeper", "c.src"), "");
            Write(Path.Combine("sub", "notes.txt"), "");

            using (frmMain form = Open())
            {
                StatusStrip statusStrip = (StatusStrip)form.Controls.Find("statusStrip", true)[0];
                ToolStripProgressBar progressBar = (ToolStripProgressBar)statusStrip.Items["progressBar"];
                Check(progressBar.Maximum == 3, "progressBar.Maximum is " + progressBar.Maximum);
            }
        }

        static frmMain Open()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        static string Write(string name, string text)
        {
            string path = Path.Combine(work, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        static void Check(bool condition, string message)
        {
            if (!condition)
                throw new Exception(message);
        }

        static void Run(string name, Action test)
        {
            try
            {
                test();
                passed++;
                Console.WriteLine("PASS " + name);
            }
            catch (Exception ex)
            {
                failed++;
                Console.WriteLine("FAIL " + name + ": " + ex.Message);
            }
            finally
            {
                if (Directory.Exists(work))
                    Directory.Delete(work, true);
            }
        }
    }
}
