/*
 * Rewrites a text file in place by applying regular-expression substitutions taken from the
 * command line, which holds the file path followed by pattern and replacement pairs; Main gathers
 * the pairs and ReplaceInFile reads the whole file, applies them in turn and overwrites it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace UpdateConfig
{
    class Program
    {
        static void Main(string[] args)
        {
            // The count must be the path plus whole pairs: three arguments give one pair, while
            // two are rejected.
            if (args.GetLength(0) < 1 || args.GetLength(0) % 2 != 1)
            {
                Console.WriteLine("Incorrect number of args (must be an odd number).");
                return;
            }
            Dictionary<string, string> arguments = new Dictionary<string, string>();
            for (int i = 1; i < args.GetLength(0); ++i)
            {
                // The prefix increment takes the replacement and skips it, and a repeated pattern
                // keeps its last replacement.
                arguments[args[i]] = args[++i];
            }
            try
            {
                ReplaceInFile(args[0], arguments);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static void ReplaceInFile(String filePath, Dictionary<String, String> dict)
        {
            StreamReader reader = new StreamReader(filePath);
            String content = reader.ReadToEnd();
            reader.Close();
            foreach (KeyValuePair<String, String> entry in dict)
            {
                // Each substitution runs on the output of the earlier ones, so a pattern can match
                // text an earlier replacement inserted.
                content = Regex.Replace(content, entry.Key, entry.Value);
            }
            StreamWriter writer = new StreamWriter(filePath);
            writer.Write(content);
            writer.Close();
        }
    }
}
