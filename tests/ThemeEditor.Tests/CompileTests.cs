/*
 * Runs the editor's command-line compiler on a saved pack and checks the console text and the
 * written assembly. SavePack saves a two-theme pack to a temp file. RunMain passes that path, an
 * output path and two reference arguments to the private Main while it captures the console. One
 * test loads the built assembly and reads a theme's settings back; the other names an absent
 * reference and expects an error and no output file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling.WinForms.Tools.ThemeEditor;
using Xunit;

namespace ThemeEditor.Tests
{
    /// <summary>
    /// The command-line compiler, through the program's own Main.
    /// </summary>
    public class CompileTests
    {
        /// <summary>
        /// Swaps Console.Out for a StringWriter so Main's messages can be asserted. The finally
        /// block puts the old writer back even when Invoke throws, so a failed run does not leave
        /// the console redirected for later tests.
        /// </summary>
        private static string RunMain(params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The args array is wrapped in an object array so Invoke passes it as Main's
                // single string[] parameter rather than spreading it.
                typeof(MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private static string SavePack(CodeProviderType language)
        {
            // "blue" gets a color, a TimeSpan, a flags value and a font, so the compiled class is
            // checked for each kind of value. "plain" keeps its defaults.
            ThemePack pack = new ThemePack();
            pack.Options.CodeProviderType = language;
            pack.Options.Namespace = "Compiled";
            EditableTheme theme = ThemePackTests.NewTheme(pack, "blue");
            theme.MonthSettings.Style.TextColor = Color.Blue;
            theme.TimetableSettings.SnapInterval = TimeSpan.FromMinutes(10);
            theme.ResourceViewSettings.HiddenDays = Days.Saturday | Days.Sunday;
            theme.ItemSettings.Style.Font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
            ThemePackTests.NewTheme(pack, "plain");
            string file = Path.GetTempFileName();
            pack.Save(file);
            return file;
        }

        [Theory]
        [InlineData(CodeProviderType.CSharp)]
        [InlineData(CodeProviderType.VisualBasic)]
        public void PackCompilesIntoAnAssemblyOfThemeClasses(CodeProviderType language)
        {
            // Language and a GUID go into the name because a loaded assembly stays loaded for the
            // process, so each case and each run needs a fresh file.
            string output = Path.Combine(Path.GetTempPath(), "Themes" + language + Guid.NewGuid().ToString("N") + ".dll");
            string console = RunMain("t:" + SavePack(language), "o:" + output,
                "cr:MindFusion.Common.dll", "pr:MindFusion.Scheduling.dll");

            Assert.Contains("Compilation successful!", console);
            // The class is looked up as namespace plus theme name, throwing if absent and ignoring
            // case.
            Type themeClass = Assembly.LoadFile(output).GetType("Compiled.blue", true, true);
            Theme theme = (Theme) Activator.CreateInstance(themeClass);
            Assert.Equal(Color.Blue, theme.MonthSettings.Style.TextColor);
            Assert.Equal(TimeSpan.FromMinutes(10), theme.TimetableSettings.SnapInterval);
            Assert.Equal(Days.Saturday | Days.Sunday, theme.ResourceViewSettings.HiddenDays);
            Assert.Equal(FontStyle.Bold, theme.ItemSettings.Style.Font.Style);
        }

        [Fact]
        public void MissingReferenceIsFatal()
        {
            string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dll");
            string console = RunMain("t:" + SavePack(CodeProviderType.CSharp), "o:" + output,
                "cr:MindFusion.Common.dll", "pr:Missing.Scheduling.dll");

            // The message names the expected assembly, not the path given after "pr:".
            Assert.Contains("The specified MindFusion.Scheduling.dll reference does not exist.", console);
            Assert.False(File.Exists(output));
        }
    }
}
