using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling.WinForms.Tools.ThemeEditor;
using Xunit;
using SolidBrush = MindFusion.Drawing.SolidBrush;

namespace ThemeEditor.Tests
{
    /// <summary>
    /// Drives the editor's own forms; needs a display (Xvfb).
    /// </summary>
    public class EditorTests
    {
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static ThemeForm OpenEditor(MainForm mainForm, string theme)
        {
            typeof(MainForm).GetMethod("EditTheme", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mainForm, new object[] { theme });
            return (ThemeForm) mainForm.MdiChildren[0];
        }

        [Fact]
        public void EditorShowsTheThemeAndTakesChangesMadeOnThePreview()
        {
            using (MainForm mainForm = new MainForm())
            {
                EditableTheme theme = ThemePackTests.NewTheme(mainForm.ThemePack, "edited");
                mainForm.Show();
                ThemeForm editor = OpenEditor(mainForm, "edited");
                RichTextBox source = (RichTextBox) Field(editor, "_sourceCodeText");
                Assert.Contains("public class edited : MindFusion.Scheduling.WinForms.Theme", source.Text);
                Assert.DoesNotContain("Color.Red", source.Text);

                // One editor per theme: editing it again brings the same window back.
                OpenEditor(mainForm, "edited");
                Assert.Single(mainForm.MdiChildren);

                ThemeCalendar calendar = (ThemeCalendar) Field(editor, "_calendar");
                calendar.MonthSettings.Style.Brush = new SolidBrush(Color.Red);
                calendar.CurrentView = CalendarView.Timetable;
                editor.SaveData();
                editor.UpdateSourceCode();

                Assert.Equal(new SolidBrush(Color.Red), theme.MonthSettings.Style.Brush);
                Assert.Equal(CalendarView.Timetable, theme.View);
                Assert.Contains("this.MonthSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.Red);", source.Text);
            }
        }

        [Fact]
        public void RenamedThemeRetitlesItsEditor()
        {
            using (MainForm mainForm = new MainForm())
            {
                EditableTheme theme = ThemePackTests.NewTheme(mainForm.ThemePack, "before");
                mainForm.Show();
                ThemeForm editor = OpenEditor(mainForm, "before");
                Assert.Equal("Theme: before", editor.Text);

                theme.Name = "after";
                Assert.Equal("Theme: after", editor.Text);
            }
        }
    }
}
