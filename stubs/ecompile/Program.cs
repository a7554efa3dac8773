// A stand-in for POL's ecompile.exe, the eScript compiler, which can't be had here.
// It does only what eCompileAlt calls: it takes the options -A, -b and -f and paths (a folder means every *.src
// under it, a file means that file; -A alone means every *.src under the POL root, the parent of this
// program's folder), prints "Compiling: <path>" for each file, reports the first line of a file with
// an unterminated string, and ends with a count of the failed scripts on standard error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ecompile
{
    static class Program
    {
        static int Main(string[] args)
        {
            List<string> files = new List<string>();
            bool all = false;

            foreach (string arg in args)
            {
                if (arg.StartsWith("-"))
                {
                    all |= arg == "-A";
                }
                else if (Directory.Exists(arg))
                {
                    files.AddRange(Directory.GetFiles(Path.GetFullPath(arg), "*.src", SearchOption.AllDirectories));
                }
                else
                {
                    files.Add(Path.GetFullPath(arg));
                }
            }

            if (all && files.Count == 0)
            {
                string polRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
                files.AddRange(Directory.GetFiles(polRoot, "*.src", SearchOption.AllDirectories));
            }

            int failed = 0;

            foreach (string file in files)
            {
                Console.WriteLine("Compiling: " + file);

                string[] lines = File.ReadAllLines(file);

                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].Count(c => c == '"') % 2 == 1)
                    {
                        Console.WriteLine("Error: unterminated string. File: " + file + ", Line " + (i + 1));
                        failed++;
                        break;
                    }
                }
            }

            if (failed > 0)
            {
                Console.Error.WriteLine(failed + " of " + files.Count + " scripts failed to compile.");
                return 1;
            }

            return 0;
        }
    }
}
