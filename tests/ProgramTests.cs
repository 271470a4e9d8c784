/*
 * Runs the real entry point end to end and checks both its console output and the
 * Random_Terrain.xml it writes. RunMain hooks Application.Idle so that the test's action runs
 * inside Main's own message loop once the gui is visible. It also swaps Console.Out for a
 * StringWriter and restores both afterwards. AssertTerrain then parses the file and compares it
 * with the settings the action chose. These tests change process-wide state (working directory,
 * console writer, Application events), which the assembly-wide non-parallel setting keeps from
 * clashing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ConsoleApplication1;
using Xunit;

namespace ConsoleApplication1.Tests
{
    public class ProgramTests
    {
        // Runs Program.Main as the program starts it: the window opens, the action drives it from
        // the message loop, and the console output is returned.
        private static string RunMain(Action<gui> drive)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Removes any file from an earlier run, so only this run's output can satisfy
            // AssertTerrain.
            File.Delete("Random_Terrain.xml");
            // Declared as null first so that the lambda can refer to itself when it unsubscribes.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                gui window = Application.OpenForms.OfType<gui>().FirstOrDefault();
                // Idle fires many times, including before the form is shown; until the window is
                // visible the handler just waits.
                if (window == null || !window.Visible) { return; }
                // Unsubscribing before drive runs makes the action happen once, even though the
                // loop keeps going idle.
                Application.Idle -= idle;
                drive(window);
            };
            Application.Idle += idle;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The entry point is invoked with an empty args array. Invoke returns only when
                // Main does, so the captured writer then holds everything Main printed; exceptions
                // arrive wrapped in TargetInvocationException.
                typeof(gui).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // The finally block restores the real console and drops the handler even if Main
                // throws, so later tests see neither.
                Console.SetOut(console);
                Application.Idle -= idle;
            }
            return output.ToString();
        }

        // Checks Random_Terrain.xml against the settings: Data values, the map's rows and fields,
        // and per level one lock, one key and every source on the field squares.
        private static void AssertTerrain(int mapWidth, int mapHeight, int fieldWidth, int fieldHeight, int sources, int levels, int obstacles)
        {
            XElement map = XDocument.Load("Random_Terrain.xml").Root;
            XElement data = map.Element("Data");
            // EventsPerLevel is expected to be sources + 2, matching the printed "+ (key & lock)":
            // each level's sources plus one key and one lock. Casting an XElement to int parses
            // its text.
            Assert.Equal(new[] { mapWidth, mapHeight, mapWidth * mapHeight, fieldWidth, fieldHeight, fieldWidth * fieldHeight, levels, sources + 2, obstacles },
                new[] { "MapWidth", "MapHeight", "MapArea", "FieldWidth", "FieldHeight", "FieldArea", "Levels", "EventsPerLevel", "Obstacles" }
                    .Select(name => (int)data.Element(name)));

            // One Row per map row, each holding mapWidth Field elements.
            XElement[] rows = map.Element("Rows").Elements("Row").ToArray();
            Assert.Equal(mapHeight, rows.Length);
            Assert.All(rows, row => Assert.Equal(mapWidth, row.Elements("Field").Count()));

            // Collects every Square value across all fields, so the per-level counts below cover
            // the whole map.
            string[] squares = map.Descendants("Square").Select(square => square.Value).ToArray();
            for (int level = 1; level <= levels; level++)
            {
                // Assert.Single with a value demands exactly one matching element.
                Assert.Single(squares, "Lock" + level);
                Assert.Single(squares, "Key" + level);
                Assert.Equal(sources, squares.Count(square => square == "Source" + level));
            }
        }

        [Fact]
        public void PresetCreateWritesThePresetTerrain()
        {
            string output = RunMain(window =>
            {
                GuiTests.Find<RadioButton>(window, "radio3").Checked = true;
                GuiTests.Find<Button>(window, "button2").PerformClick();
            });

            Assert.Contains("Sources per level: 1 + (key & lock)", output);
            Assert.Contains("XML write OK", output);
            // Preset 3 expects a 3 x 4 map of 12 x 9 fields, one source, two levels and one
            // obstacle.
            AssertTerrain(3, 4, 12, 9, 1, 2, 1);
        }

        [Fact]
        public void CustomCreateWritesTheCustomTerrain()
        {
            string output = RunMain(window =>
            {
                GuiTests.Find<NumericUpDown>(window, "g_mapWidth").Value = 5;
                GuiTests.Find<NumericUpDown>(window, "g_mapHeight").Value = 5;
                GuiTests.Find<NumericUpDown>(window, "g_fieldWidth").Value = 9;
                GuiTests.Find<NumericUpDown>(window, "g_fieldHeight").Value = 6;
                GuiTests.Find<NumericUpDown>(window, "g_levels").Value = 2;
                GuiTests.Find<NumericUpDown>(window, "g_sources").Value = 2;
                GuiTests.Find<NumericUpDown>(window, "g_cluster").Value = 1;
                // The variety set here shows up as the Obstacles value of 2 that AssertTerrain
                // expects.
                GuiTests.Find<NumericUpDown>(window, "g_variety").Value = 2;
                GuiTests.Find<Button>(window, "button1").PerformClick();
            });

            Assert.Contains("Sources per level: 2 + (key & lock)", output);
            AssertTerrain(5, 5, 9, 6, 2, 2, 2);
        }
    }
}
