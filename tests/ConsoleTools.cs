/*
 * Runs each console tool in this process by loading its assembly by name and invoking its entry
 * point with the given arguments, while standard output is captured into a string. The tests then
 * check the captured text and, for UpdateConfig, the file it rewrote.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The console tools run through their own Main, as their users start them.
    /// </summary>
    public class ConsoleTools
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter and restores it in finally, so a Main that throws
        /// still leaves later tests writing to the real console. The result is trimmed, so trailing
        /// newlines do not matter to the assertions.
        /// </summary>
        static string RunMain(string assembly, params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Main takes one string[] parameter, so the argument array is wrapped as the
                // single element of the object[] passed to Invoke.
                Assembly.Load(assembly).EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Trim();
        }

        [Fact]
        public void UpdateConfigAppliesEachReplacementInTurn()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<add key=\"ServiceURI\" value=\"http://old:8000\"/>");

            string output = RunMain("UpdateConfig", file, "old:8000", "127.0.0.1:8731", "http://127", "https://127");

            Assert.Equal("", output);
            Assert.Equal("<add key=\"ServiceURI\" value=\"https://127.0.0.1:8731\"/>", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void UpdateConfigRefusesAnEvenArgumentCountAndReportsAMissingFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "unchanged");

            // The file plus one pattern makes two arguments, an even count, so the tool refuses
            // and leaves the file as it was.
            Assert.Equal("Incorrect number of args (must be an odd number).", RunMain("UpdateConfig", file, "unchanged"));
            Assert.Equal("unchanged", File.ReadAllText(file));

            string missing = file + ".missing";
            // Three arguments is an odd count, so the only failure left is the missing file, and
            // the message must name it.
            Assert.Contains(Path.GetFileName(missing), RunMain("UpdateConfig", missing, "a", "b"));
            File.Delete(file);
        }

        [Fact]
        public void SetMIMEMapsReportsTheMetabaseErrorWithoutIIS()
        {
            string output = RunMain("SetMIMEMaps");

            Assert.DoesNotContain("Added", output);
            Assert.NotEqual("", output);
        }
    }
}
