/*
 * Tests ThemePack on its own, with no window: theme naming, saving and loading a pack file, and
 * exporting a single theme to XML and importing it. NewTheme is the shared helper the other test
 * classes also use. It builds a theme, names it and adds it to a pack's Themes. Round-trip tests
 * set non-default values across nested settings objects and compare them after loading. The checks
 * use fresh packs or the same pack, depending on whether a name clash is part of the case.
 */
using System;
using System.Drawing;
using System.IO;
using MindFusion.Scheduling.WinForms;
using MindFusion.Scheduling.WinForms.Tools.ThemeEditor;
using Xunit;
using SolidBrush = MindFusion.Drawing.SolidBrush;

namespace ThemeEditor.Tests
{
    public class ThemePackTests
    {
        /// <summary>
        /// Obtain is called with a fresh Calendar before the theme is named and added. Themes in
        /// all three test classes are built this way.
        /// </summary>
        internal static EditableTheme NewTheme(ThemePack pack, string name)
        {
            EditableTheme theme = new EditableTheme();
            theme.Obtain(new Calendar());
            theme.Name = name;
            pack.Themes.Add(theme);
            return theme;
        }

        [Fact]
        public void NewThemeTakesTheLowestFreeNameAndTheNameRules()
        {
            ThemePack pack = new ThemePack();
            Assert.Equal("theme0", pack.GenerateThemeName());
            NewTheme(pack, "theme0");
            NewTheme(pack, "theme2");
            // With theme0 and theme2 taken, the lowest free number is 1, so the generated name
            // fills the gap instead of giving theme3.
            Assert.Equal("theme1", pack.GenerateThemeName());

            // The second argument is the theme's current name when renaming, or null for a new
            // theme.
            Assert.True(pack.CheckThemeName("theme1", null));
            Assert.False(pack.CheckThemeName("theme0", null));
            // Empty names, a leading digit and a space are all refused.
            Assert.False(pack.CheckThemeName("", null));
            Assert.False(pack.CheckThemeName("1theme", null));
            Assert.False(pack.CheckThemeName("my theme", null));
            // "Dark" is refused though no theme has that name, unlike a free name such as
            // "theme1".
            Assert.False(pack.CheckThemeName("Dark", null));
            // Renaming a theme to its own name, or to a free one, is allowed.
            Assert.True(pack.CheckThemeName("theme0", "theme0"));
            Assert.True(pack.CheckThemeName("_renamed", "theme0"));
            Assert.False(pack.CheckThemeName("theme2", "theme0"));
        }

        [Fact]
        public void SavedPackLoadsBackWithItsOptionsAndSettings()
        {
            // Pack options and each nested settings level, down to TopTimelineSettings and the
            // selection style, get a non-default value so the file format is checked end to end.
            ThemePack pack = new ThemePack();
            pack.Options.Namespace = "Themes";
            pack.Options.OutputFile = "Themes.dll";
            pack.Options.CodeProviderType = CodeProviderType.VisualBasic;
            EditableTheme first = NewTheme(pack, "first");
            first.BaseTheme = ThemeType.Dark;
            first.MonthSettings.Style.Brush = new SolidBrush(Color.Red);
            first.TimetableSettings.StartTime = TimeSpan.FromHours(7);
            first.ResourceViewSettings.TopTimelineSettings.UnitCount = 3;
            first.SelectionSelectedElementsStyle.TextColor = Color.Green;
            NewTheme(pack, "second").ItemSettings.ShowClocks = true;

            string file = Path.GetTempFileName();
            pack.Save(file);
            ThemePack loaded = new ThemePack();
            // Loading into a separate new pack means every checked value must come from the file.
            loaded.Load(file);

            Assert.Equal("Themes", loaded.Options.Namespace);
            Assert.Equal("Themes.dll", loaded.Options.OutputFile);
            Assert.Equal(CodeProviderType.VisualBasic, loaded.Options.CodeProviderType);
            Assert.Equal(2, loaded.Themes.Count);
            EditableTheme theme = loaded.GetTheme("first");
            Assert.Equal(ThemeType.Dark, theme.BaseTheme);
            Assert.Equal(new SolidBrush(Color.Red), theme.MonthSettings.Style.Brush);
            Assert.Equal(TimeSpan.FromHours(7), theme.TimetableSettings.StartTime);
            Assert.Equal(3, theme.ResourceViewSettings.TopTimelineSettings.UnitCount);
            Assert.Equal(Color.Green, theme.SelectionSelectedElementsStyle.TextColor);
            Assert.True(loaded.GetTheme("second").ItemSettings.ShowClocks);
            // A successful Load records the path it read from.
            Assert.Equal(file, loaded.FileName);

            // Assert.Throws needs the exact type Exception, so a derived exception such as
            // FileNotFoundException would fail this check.
            Assert.Throws<Exception>(() => loaded.Load(file + ".missing"));
        }

        [Fact]
        public void PackOfANewerFormatIsIgnored()
        {
            string file = Path.GetTempFileName();
            // The file holds only the four bytes of the int 2.
            File.WriteAllBytes(file, BitConverter.GetBytes(2));
            ThemePack pack = new ThemePack();
            NewTheme(pack, "kept");
            // The pack already holds "kept", but it ends up with no themes and no file name, so
            // Load clears the pack before it rejects the file.
            pack.Load(file);
            Assert.Empty(pack.Themes);
            Assert.Equal("", pack.FileName);
        }

        [Fact]
        public void ThemeExportedToXmlImportsWithItsSettings()
        {
            ThemePack pack = new ThemePack();
            EditableTheme theme = NewTheme(pack, "exported");
            theme.View = CalendarView.Timetable;
            theme.MonthSettings.Style.TextColor = Color.FromArgb(10, 20, 30);
            theme.MonthSettings.DaySettings.Style.Font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
            theme.ListViewSettings.EvenWeeksBrush = new SolidBrush(Color.Yellow);
            theme.ResourceViewSettings.HiddenDays = Days.Saturday | Days.Sunday;
            theme.TimetableSettings.ZoomFactor = 1.5f;
            theme.WeekRangeSettings.VisibleRows = 4;
            theme.TimetableSettings.SnapInterval = TimeSpan.FromMinutes(15);
            theme.WeekRangeSettings.TitleFormat = "MMMM";
            theme.SelectionSelectedElementsStyle.BorderColor = Color.Orange;
            theme.SelectionSelectedElementsStyle.Brush = new SolidBrush(Color.Purple);

            string file = Path.GetTempFileName();
            // The theme's name is stored in the XML, so the imported theme arrives already named
            // "exported".
            pack.SaveThemeToXml(theme, file);
            EditableTheme imported = new EditableTheme();
            new ThemePack().LoadThemeFromXml(imported, file);

            Assert.Equal("exported", imported.Name);
            Assert.Equal(CalendarView.Timetable, imported.View);
            // Colors are compared by ToArgb because Color equality also compares how the color was
            // made, not just its ARGB value. Named colors such as Orange below are compared
            // directly.
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), imported.MonthSettings.Style.TextColor.ToArgb());
            Assert.Equal(FontStyle.Bold, imported.MonthSettings.DaySettings.Style.Font.Style);
            Assert.Equal(new SolidBrush(Color.Yellow), imported.ListViewSettings.EvenWeeksBrush);
            Assert.Equal(Days.Saturday | Days.Sunday, imported.ResourceViewSettings.HiddenDays);
            Assert.Equal(1.5f, imported.TimetableSettings.ZoomFactor);
            Assert.Equal(4, imported.WeekRangeSettings.VisibleRows);
            Assert.Equal(TimeSpan.FromMinutes(15), imported.TimetableSettings.SnapInterval);
            Assert.Equal("MMMM", imported.WeekRangeSettings.TitleFormat);
            Assert.Equal(Color.Orange, imported.SelectionSelectedElementsStyle.BorderColor);
            Assert.Equal(new SolidBrush(Color.Purple), imported.SelectionSelectedElementsStyle.Brush);
            SourceCodeOptions options = new SourceCodeOptions();
            // Source generated with the same options must match, which covers settings not
            // asserted one by one.
            Assert.Equal(theme.GenerateSourceCode(options), imported.GenerateSourceCode(options));
        }

        [Fact]
        public void ImportedThemeWhoseNameClashesIsRefused()
        {
            ThemePack pack = new ThemePack();
            EditableTheme theme = NewTheme(pack, "clash");
            string file = Path.GetTempFileName();
            pack.SaveThemeToXml(theme, file);

            EditableTheme imported = new EditableTheme();
            // Importing into the pack that already holds "clash" keeps the clashing name, so the
            // caller must check it before adding the theme.
            pack.LoadThemeFromXml(imported, file);
            Assert.False(pack.CheckThemeName(imported.Name, null));

            // A reserved name is refused even in an empty pack, where no theme can clash with it.
            theme.Name = "Light";
            pack.SaveThemeToXml(theme, file);
            ThemePack other = new ThemePack();
            other.LoadThemeFromXml(imported, file);
            Assert.False(other.CheckThemeName(imported.Name, null));
        }
    }
}
