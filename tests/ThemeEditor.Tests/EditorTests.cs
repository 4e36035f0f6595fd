/*
 * Drives the editor's MainForm and ThemeForm windows through their private members, found by
 * reflection. OpenEditor calls the private EditTheme and takes the first MDI child as the editor.
 * Field reads private controls such as the preview calendar and the source text box. Tests change
 * the preview, call SaveData and UpdateSourceCode, and check the theme and the generated source.
 * Other tests invoke the File menu handlers and expect open editors to be closed, using
 * AnswerDialogs to answer any modal dialog that appears.
 */
using System;
using System.Drawing;
using System.IO;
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
        /// <summary>
        /// Reads a private instance field by exact name. A missing or renamed field makes GetField
        /// return null, and the call then fails with a NullReferenceException rather than a clear
        /// assertion.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static ThemeForm OpenEditor(MainForm mainForm, string theme)
        {
            typeof(MainForm).GetMethod("EditTheme", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mainForm, new object[] { theme });
            // The editor is taken to be the first MDI child, which holds only while a single
            // editor is open.
            return (ThemeForm) mainForm.MdiChildren[0];
        }

        /// <summary>
        /// Answers the modal dialogs of the next command: a file dialog gets <paramref name="fileName"/>,
        /// and the button captioned with one of <paramref name="buttons"/> is clicked.
        /// </summary>
        private static Timer AnswerDialogs(string fileName, params string[] buttons)
        {
            // This is a Windows Forms timer, so Tick runs on the UI thread. It fires during the
            // modal message loop that the invoked menu handler enters, every 500 ms, until the
            // caller stops it.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Only the first modal form found is handled on each tick. The return below
                    // leaves the rest for later ticks.
                    if (!form.Modal)
                        continue;
                    // Only a plain ComboBox with DropDown style gets the file name; an exact type
                    // check skips derived combo boxes.
                    foreach (Control control in form.Controls)
                        if (control.GetType() == typeof(ComboBox) && ((ComboBox) control).DropDownStyle == ComboBoxStyle.DropDown)
                            control.Text = fileName;
                    // The text goes in before any button is clicked, so the dialog sees the file
                    // name when it closes. With several captions, any matching button on the form
                    // is clicked.
                    foreach (Control control in form.Controls)
                        if (control is Button && Array.IndexOf(buttons, control.Text) >= 0)
                            ((Button) control).PerformClick();
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void EditorShowsTheThemeAndTakesChangesMadeOnThePreview()
        {
            using (MainForm mainForm = new MainForm())
            {
                EditableTheme theme = ThemePackTests.NewTheme(mainForm.ThemePack, "edited");
                mainForm.Show();
                ThemeForm editor = OpenEditor(mainForm, "edited");
                // _sourceCodeText holds the generated source, and its text is checked after each
                // UpdateSourceCode.
                RichTextBox source = (RichTextBox) Field(editor, "_sourceCodeText");
                Assert.Contains("public class edited : MindFusion.Scheduling.WinForms.Theme", source.Text);
                Assert.DoesNotContain("Color.Red", source.Text);

                // One editor per theme: editing it again brings the same window back.
                OpenEditor(mainForm, "edited");
                // A second EditTheme for the same theme must reuse the open editor, so the MDI
                // child count stays at one.
                Assert.Single(mainForm.MdiChildren);

                ThemeCalendar calendar = (ThemeCalendar) Field(editor, "_calendar");
                calendar.MonthSettings.Style.Brush = new SolidBrush(Color.Red);
                calendar.CurrentView = CalendarView.Timetable;
                // SaveData copies the preview calendar into the theme, and UpdateSourceCode
                // regenerates the source from it. Both the brush and the current view must reach
                // the theme, the view as theme.View.
                editor.SaveData();
                editor.UpdateSourceCode();

                Assert.Equal(new SolidBrush(Color.Red), theme.MonthSettings.Style.Brush);
                Assert.Equal(CalendarView.Timetable, theme.View);
                Assert.Contains("this.MonthSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(System.Drawing.Color.Red);", source.Text);

                // What Options > Settings does after a change of code provider.
                mainForm.ThemePack.Options.CodeProviderType = CodeProviderType.VisualBasic;
                // Changing the code provider alone does not touch the text; the test calls
                // UpdateSourceCode to get Visual Basic output.
                editor.UpdateSourceCode();
                Assert.Contains("Public Class edited", source.Text);
                Assert.Contains("Inherits MindFusion.Scheduling.WinForms.Theme", source.Text);
            }
        }

        [Fact]
        public void NewPackClosesTheEditorsAndEmptiesTheList()
        {
            using (MainForm mainForm = new MainForm())
            {
                ThemePack oldPack = mainForm.ThemePack;
                EditableTheme theme = ThemePackTests.NewTheme(oldPack, "open");
                ListView themes = (ListView) Field(mainForm, "_themes");
                // NewTheme only adds to the pack, so the list item is added by hand to check that
                // File > New clears it.
                themes.Items.Add("open");
                mainForm.Show();
                ThemeCalendar calendar = (ThemeCalendar) Field(OpenEditor(mainForm, "open"), "_calendar");
                // This change is never passed to SaveData. It must still reach the theme when File
                // > New closes the editor.
                calendar.ItemSettings.ShowClocks = true;

                // Menu handlers are invoked directly with a null sender and null event args.
                typeof(MainForm).GetMethod("_menuFileNew_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(mainForm, new object[] { null, null });

                Assert.Empty(mainForm.MdiChildren);
                Assert.Empty(themes.Items);
                Assert.NotSame(oldPack, mainForm.ThemePack);
                Assert.Empty(mainForm.ThemePack.Themes);
                // A closing editor hands its changes back to its theme.
                Assert.True(theme.ItemSettings.ShowClocks);
            }
        }

        [Fact]
        public void LoadedPackClosesTheEditorsOfTheThemesItReplaces()
        {
            string file = Path.GetTempFileName();
            using (MainForm mainForm = new MainForm())
            {
                EditableTheme old = ThemePackTests.NewTheme(mainForm.ThemePack, "loaded");
                mainForm.ThemePack.Save(file);
                mainForm.Show();
                OpenEditor(mainForm, "loaded");

                // The answers are staged before the handler runs, because it blocks in modal
                // dialogs. The pack just saved to file is loaded back, with a click on "No" or
                // "Open".
                Timer answers = AnswerDialogs(file, "No", "Open");
                typeof(MainForm).GetMethod("_menuFileLoad_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(mainForm, new object[] { null, null });
                // Stopped once the handler returns, so the timer cannot answer dialogs from later
                // code.
                answers.Stop();

                Assert.Equal("loaded", ((ListView) Field(mainForm, "_themes")).Items[0].Text);
                // Loading builds new theme objects, so the old instance must not come back under
                // the same name.
                Assert.NotSame(old, mainForm.ThemePack.GetTheme("loaded"));
                // An editor left open would go on editing the replaced theme.
                Assert.Empty(mainForm.MdiChildren);
            }
            // The temp file is deleted only after the form is disposed, and is not deleted if an
            // assertion throws.
            File.Delete(file);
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

                // Setting Name on the theme alone retitles its open editor, with no call on the
                // form.
                theme.Name = "after";
                Assert.Equal("Theme: after", editor.Text);
            }
        }
    }
}
