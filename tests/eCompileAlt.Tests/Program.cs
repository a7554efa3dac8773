/*
 * Drives the frmMain window end to end: each test writes .src files into a "work" folder under the
 * program's own folder, opens a form, clicks toolbar buttons and checks the text that ends up in
 * txtConsole. Run empties the work folder before each test and turns any exception into a FAIL
 * line, so a failed Check ends only that test. Click pumps messages until the expected text shows
 * and the toolbar is enabled again, giving up after 30 seconds. SetField writes the form's private
 * path fields by reflection, so no pick dialog opens. The exit code is 0 only when no test failed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace eCompile.Tests
{
    // Runs frmMain as the program does, from this program's own folder (Application.StartupPath),
    // and prints "N passed, N failed" last.
    static class Program
    {
        /// <summary>
        /// Both paths are fixed once, when the type loads; work lies inside root.
        /// </summary>
        static readonly string root = Application.StartupPath;
        static readonly string work = Path.Combine(root, "work");
        static int passed;
        static int failed;

        [STAThread]
        static int Main()
        {
            // As under a debugger on Windows: a control touched from another thread than its own throws.
            Control.CheckForIllegalCrossThreadCalls = true;

            // The tests run in this order, but none sees another's files, since Run deletes work
            // first.
            Run("Load sets the progress bar to the number of .src files", LoadCountsSrcFiles);
            Run("Compile - All compiles every script under the POL root", CompileAll);
            Run("Compile - Script, then Compile - Last Script, compile that one script", CompileScriptThenLastScript);
            Run("Compile - Folder, then Compile - Last Folder, compile that folder's scripts", CompileFolderThenLastFolder);
            Run("Last Script and Last Folder before any pick say so", LastBeforeAnyPick);
            Run("A script with an unterminated string shows its error line as a link, and ecompile's standard error", BadScript);

            Console.WriteLine(passed + " passed, " + failed + " failed");
            return failed == 0 ? 0 : 1;
        }

        static void LoadCountsSrcFiles()
        {
            // notes.txt shows that only .src files count: three .src files at three depths give a
            // Maximum of 3.
            Write("a.src", "");
            Write(Path.Combine("sub", "b.src"), "");
            Write(Path.Combine("sub", "deeper", "c.src"), "");
            Write(Path.Combine("sub", "notes.txt"), "");

            using (frmMain form = Open())
            {
                // Find searches all child controls; if the name is missing, [0] throws, and Run
                // reports that as a failure.
                StatusStrip statusStrip = (StatusStrip)form.Controls.Find("statusStrip", true)[0];
                ToolStripProgressBar progressBar = (ToolStripProgressBar)statusStrip.Items["progressBar"];
                Check(progressBar.Maximum == 3, "progressBar.Maximum is " + progressBar.Maximum);
            }
        }

        static void CompileAll()
        {
            string a = Write("a.src", "");
            string b = Write(Path.Combine("sub", "b.src"), "");
            string c = Write(Path.Combine("sub", "deeper", "c.src"), "");

            using (frmMain form = Open())
            {
                // The scan must go down every level: a, sub/b and sub/deeper/c all have to appear.
                Click(form, "btnCompileAll", "Compiling: file://" + a, "Compiling: file://" + b, "Compiling: file://" + c);
            }
        }

        static void CompileScriptThenLastScript()
        {
            string a = Write("a.src", "");
            string b = Write(Path.Combine("sub", "b.src"), "");

            using (frmMain form = Open())
            {
                // srcPath is set directly in place of a pick; Last Script then reuses the same
                // value.
                SetField(form, "srcPath", a);
                foreach (string button in new[] { "btnCompileScript", "btnCompileLastScript" })
                {
                    string text = Click(form, button, "Compiling: file://" + a);
                    // txtConsole keeps the text of both clicks, so b must be absent from each run
                    // so far.
                    Check(!text.Contains(b), button + " also compiled " + b);
                }
            }
        }

        static void CompileFolderThenLastFolder()
        {
            string a = Write("a.src", "");
            string b = Write(Path.Combine("sub", "b.src"), "");
            string c = Write(Path.Combine("sub", "deeper", "c.src"), "");

            using (frmMain form = Open())
            {
                // folderPath is work/sub, so b and the deeper c are expected and a, one level up,
                // must not appear.
                SetField(form, "folderPath", Path.GetDirectoryName(b));
                foreach (string button in new[] { "btnCompileFolder", "btnCompileLastFolder" })
                {
                    string text = Click(form, button, "Compiling: file://" + b, "Compiling: file://" + c);
                    Check(!text.Contains(a), button + " also compiled " + a);
                }
            }
        }

        static void LastBeforeAnyPick()
        {
            using (frmMain form = Open())
            {
                // A fresh form has no pick yet, so both Last buttons should only print a message.
                Click(form, "btnCompileLastScript", "You haven't selected a file to compile yet...");
                Click(form, "btnCompileLastFolder", "You haven't selected a folder to compile yet...");
            }
        }

        static void BadScript()
        {
            Write("good.src", "print(\"fine\");");
            string bad = Write("bad.src", "var a := 1;\nprint(\"oops);");

            using (frmMain form = Open())
            {
                Click(form, "btnCompileAll", "File: file://" + bad + ", Line 2", "1 of 2 scripts failed to compile.");
            }
        }

        // Clicks a toolbar button, then pumps the form's messages until every expected text is in
        // txtConsole and the toolbar is enabled again; returns txtConsole's text.
        static string Click(frmMain form, string button, params string[] expected)
        {
            ToolStrip toolStrip = (ToolStrip)form.Controls.Find("toolStrip", true)[0];
            RichTextBox txtConsole = (RichTextBox)form.Controls.Find("txtConsole", true)[0];

            // A modal dialog, such as the "not found!" message box, would stop the test here: close it.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            // A modal dialog runs its own message loop, so this timer still ticks while
            // PerformClick is blocked inside it.
            closer.Interval = 2000;
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open != form)
                    {
                        // The dialog's title goes to txtConsole so a failing Check shows which
                        // dialog was closed.
                        txtConsole.AppendText("Dialog: " + open.Text);
                        open.Close();
                        break;
                    }
            };
            closer.Start();
            toolStrip.Items[button].PerformClick();
            closer.Stop();

            DateTime end = DateTime.Now.AddSeconds(30);
            // Loops while any expected text is missing or the toolbar is disabled, up to 30
            // seconds; DoEvents lets queued UI updates run.
            while (!(toolStrip.Enabled && Array.TrueForAll(expected, txtConsole.Text.Contains)) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            // After a timeout these checks name the missing text and dump the whole console.
            foreach (string text in expected)
                Check(txtConsole.Text.Contains(text), button + ": no \"" + text + "\" in:\n" + txtConsole.Text);
            Check(toolStrip.Enabled, button + ": the toolbar is still disabled");
            return txtConsole.Text;
        }

        static void SetField(frmMain form, string name, string value)
        {
            // For an unknown name GetField returns null, so SetValue throws and the test fails.
            typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        static frmMain Open()
        {
            frmMain form = new frmMain();
            // DoEvents after Show lets the form's load-time work run before the test reads its
            // controls.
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
            // Deletes recursively, so every test starts from an empty work folder.
            if (Directory.Exists(work))
                Directory.Delete(work, true);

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
        }
    }
}
