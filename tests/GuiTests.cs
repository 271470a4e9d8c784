/*
 * Drives the gui window through its named controls. xUnit builds a new class instance, and so a
 * freshly shown window, for every test, then calls Dispose afterwards. Find searches the whole
 * control tree and casts the first match; ProgramTests reuses it. The assertions read the
 * description text box, whether the two create buttons are enabled, and what the window's getters
 * return after a preset create.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ConsoleApplication1;
using Xunit;

// Every window test drives Windows Forms on one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConsoleApplication1.Tests
{
    public class GuiTests : IDisposable
    {
        /// <summary>
        /// One window per test instance, so state set by one test never carries into the next.
        /// </summary>
        private readonly gui window;

        public GuiTests()
        {
            // The window loads images/ relative to the working directory, as from the output folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            window = new gui();
            window.Show();
        }

        public void Dispose()
        {
            // Releases the form's handle after every test, whether or not the test already closed
            // it.
            window.Dispose();
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches nested containers too. The [0] throws if no control has the
            // name, and the cast throws if the control has another type.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string Description()
        {
            return Find<TextBox>(window, "description").Text;
        }

        [Fact]
        public void StartShowsWelcomeAndDisablesPresetCreate()
        {
            Assert.StartsWith("Welcome to the Random Terrain", Description());
            Assert.False(Find<Button>(window, "button2").Enabled);
            // The starting 3 levels of 3 events are more than 36% of the 6 x 4 map's 24 screens.
            Assert.False(Find<Button>(window, "button1").Enabled);
        }

        [Fact]
        public void ClickingASettingLabelShowsItsHelp()
        {
            Label label = Find<Label>(window, "mapWidthLabel");
            // Label has no PerformClick and OnClick is protected, so reflection raises Click the
            // way a user click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(label, new object[] { EventArgs.Empty });
            Assert.StartsWith("Map Width", Description());
            Assert.Contains("values: 2 - 26", Description());
        }

        [Fact]
        public void PresetRadioDescribesItAndPresetCreateReturnsItsValues()
        {
            // Setting Checked raises the radio's change event, which both updates the description
            // and enables button2.
            Find<RadioButton>(window, "radio2").Checked = true;
            Assert.StartsWith("2. Medium size RPG", Description());
            Button create = Find<Button>(window, "button2");
            Assert.True(create.Enabled);

            create.PerformClick();

            Assert.True(window.readyToGo());
            // Expected preset values, in the same order as the getters below: map size, field
            // size, events, levels, cluster, obstacles.
            Assert.Equal(new[] { 6, 6, 8, 8, 3, 2, 2, 3 }, new[] {
                window.getMapWidth(), window.getMapHeight(), window.getFieldWidth(), window.getFieldHeight(),
                window.getEventsPerLevel(), window.getTotalGameLevels(), window.getCluster(), window.getTotalGameObstacles() });
        }

        [Fact]
        public void RatioCheckBlocksCustomCreateUntilEventsFitTheMap()
        {
            Button create = Find<Button>(window, "button1");

            // Changing Value raises ValueChanged, so the ratio check reruns at once without any
            // click.
            Find<NumericUpDown>(window, "g_sources").Value = 6;
            Assert.False(create.Enabled);
            Assert.StartsWith("WARNING", Description());

            // With a single level the event total fits the map again and custom create comes back
            // on.
            Find<NumericUpDown>(window, "g_levels").Value = 1;
            Assert.True(create.Enabled);
            Assert.StartsWith("Ready to generate", Description());
        }

        [Fact]
        public void ClosingWithoutCreateIsNotReady()
        {
            // Closing a shown window with no create click must leave readyToGo false.
            window.Close();
            Assert.False(window.readyToGo());
        }
    }
}
