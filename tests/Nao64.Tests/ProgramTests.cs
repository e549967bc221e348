/*
 * Tests a console program by loading the Nao64 assembly, feeding text through redirected standard
 * input, running its entry point, and checking the captured output for an encoded line and a pass
 * or fail verdict.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Nao64.Tests
{
    public class ProgramTests
    {
        private static string Run(string input)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // Input and output are redirected before this call, so the program reads the test text
            // and writes into the buffer; the null argument list means the entry point takes no
            // parameters.
            Assembly.Load(@"Nao64").EntryPoint.Invoke(null, null);
            return output.ToString();
        }

        [Fact]
        public void RightFlagPrintsTheFlag()
        {
            var output = Run("ayane\n");

            Assert.Contains(@"Encoded : 友利奈緒は尊い！", output);
            Assert.Contains(@"Congratulations!!", output);
            Assert.Contains(@"flag is QUADENIA{645cb31832dc3ccb45d72859f774a23d}", output);
        }

        [Theory]
        [InlineData("a\n", @"Encoded : 友ち！！")]
        [InlineData("ab\n", @"Encoded : 友ぬけ！")]
        [InlineData("abc\n", @"Encoded : 友ぬこや")]
        [InlineData("", @"Encoded : ")]
        public void WrongFlagOrNoInputIsWrong(string input, string encoded)
        {
            var output = Run(input);

            Assert.Contains(encoded, output);
            Assert.Contains(@"Wrong...", output);
            // A wrong or empty input must never print the flag line.
            Assert.DoesNotContain(@"flag is", output);
        }
    }
}
