/*
 * Checks that a script-style config file loads into a dynamic object whose settings are read by
 * member name, and that the console program prints its page appearance. Both tests rely on global
 * state: a fixed file beside the assembly and the swapped Console streams.
 */
using System;
using System.IO;
using System.Reflection;
using Configuration02;
using Microsoft.CSharp.RuntimeBinder;
using Xunit;

namespace Configuration02.Tests
{
    // One class: Load writes one fixed temp file and the program test swaps the global Console.
    public class DynamicConfigTests
    {
        [Fact]
        public void LoadReadsSettingsByMemberName()
        {
            var dir = Path.GetDirectoryName(typeof(DynamicConfig).Assembly.Location);
            // Written next to the test assembly, where Load is expected to find the bare file name
            // passed below.
            File.WriteAllText(Path.Combine(dir, "test_config.py"), "Title = 'Report'\nMargin = Object(Top=5)\n");

            dynamic config = DynamicConfig.Load("test_config.py");

            Assert.Equal("Report", (string)config.Title);
            Assert.Equal(5, (int)config.Margin.Top);
            // An unknown member throws a binder error rather than yielding null.
            Assert.Throws<RuntimeBinderException>(() => (object)config.Missing);
            Assert.Throws<FileNotFoundException>(() => DynamicConfig.Load("no_such_config.py"));
        }

        [Fact]
        public void ProgramPrintsPageAppearance()
        {
            var main = Assembly.Load("AdvancedConfiguration02").GetType("AdvancedConfiguration02.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var output = new StringWriter();
            // An empty input line lets a console read in Main return instead of waiting.
            Console.SetIn(new StringReader(Environment.NewLine));
            Console.SetOut(output);

            main.Invoke(null, new object[] { new string[0] });

            Assert.Equal("Color:BackGround:White, Foreground:Black, Font:Meiryo, Font.Size:12" + Environment.NewLine, output.ToString());
        }
    }
}
