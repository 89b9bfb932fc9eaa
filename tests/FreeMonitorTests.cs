/*
 * Checks the Free Monitor against a temporary drive file. The constructor rewrites that file,
 * opens it and empties the monitor list, so each test starts from two axes and no entries.
 * Parallel runs are turned off because every test shares the singleton manager, its window and the
 * port's static file name. The helpers reach the per-axis lists and the monitor grid by walking
 * the controls, and they render the monitored list, the grid rows and the polled values as
 * comma-joined strings that the tests compare.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ServoMonitor.FreeMonitor;
using Utility;
using Utility.ServoDataStructure;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServoMonitor.Tests
{
    public class FreeMonitorTests
    {
        private static readonly FreeMonitorManager Manager = FreeMonitorManager.FreeMonitor;
        private static readonly string DriveFile = Path.Combine(Path.GetTempPath(), "servo-monitor-test-drive.txt");

        /// <summary>
        /// Words are listed lowest first: axis 0's U0-57 reads 4660 + 3·65536 = 201268, and axis
        /// 1's reads 1 + (-1)·2^48 = -281474976710655.
        /// </summary>
        public FreeMonitorTests()
        {
            // Two axes: axis 1's counter has a negative top word.
            File.WriteAllText(DriveFile, "0 U0-05 3105\n0 U0-57 4660 3 0 0\n1 U0-05 2987\n1 U0-57 1 0 0 -1\n");
            DrivePort.Open(DriveFile);
            Manager.DelAll();
        }

        /// <summary>
        /// Depth-first walk that yields each child before its descendants, so controls come out in
        /// tab order.
        /// </summary>
        private static IEnumerable<T> Find<T>(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T found) yield return found;
                foreach (var inner in Find<T>(control)) yield return inner;
            }
        }

        /// <summary>
        /// The axis-th ParameterShowControl in walk order, which is the axis's tab, and the one
        /// DataGridView inside it.
        /// </summary>
        private static DataGridView AxisList(int axis)
        {
            return Find<ParameterShowControl>(Manager.Instance).ElementAt(axis).Controls.OfType<DataGridView>().Single();
        }

        /// <summary>
        /// Only dgvMonitor is a direct DataGridView child of the window; the axis lists sit deeper,
        /// inside the tabs.
        /// </summary>
        private static DataGridView MonitorGrid => Manager.Instance.Controls.OfType<DataGridView>().Single();

        private static DataGridViewCell TickCell(int axis, string code)
        {
            var list = AxisList(axis);
            // Single throws when the code is missing from the list or listed twice; cell 0 of the
            // matching row is the tick box.
            return list.Rows.Cast<DataGridViewRow>().Single(row => code.Equals(row.Cells[1].Value)).Cells[0];
        }

        /// <summary>
        /// The tests expect that writing the tick cell is enough to add the entry to the monitored
        /// list or remove it.
        /// </summary>
        private static void Tick(int axis, string code, bool check) => TickCell(axis, code).Value = check;

        private static bool Ticked(int axis, string code) => (bool)TickCell(axis, code).Value;

        private static string Monitored()
        {
            var list = Manager.MonitorList();
            // AxisNum is 0-based, so it is shown plus one to match the tab titles.
            return string.Join(", ", Enumerable.Range(0, list.Count).Select(i => $"Axis-{list[i].AxisNum + 1} {list[i].SerialNumber}"));
        }

        private static string GridRows()
        {
            return string.Join(", ", MonitorGrid.Rows.Cast<DataGridViewRow>().Select(row => $"{row.Cells[0].Value} {row.Cells[1].Value}"));
        }

        private static string Shown()
        {
            // Refreshes FreeMonitorVals before formatting, so each call reflects the latest values
            // the poller has read.
            Manager.GetMonitorVal();
            return string.Join(", ", Manager.FreeMonitorVals.Select(mon => $"{mon.Axis} {mon.SerialNumber} {mon.Val}"));
        }

        private static void AssertShownWithinAPoll(string expected)
        {
            // Values come from the poller thread, so this retries up to 50 times at 100 ms
            // intervals and then asserts once more, which makes a failure report the last value
            // seen.
            for (int i = 0; i < 50 && Shown() != expected; i++) Thread.Sleep(100);
            Assert.Equal(expected, Shown());
        }

        [Fact]
        public void OpenWindow_HasATabPerAxisListingTheTable()
        {
            // Disposes the current window, and the test expects Instance to then supply a window
            // built while the two-axis file is open.
            Manager.Instance.Dispose();
            Assert.Equal(new[] { "Axis-1", "Axis-2" }, Find<TabPage>(Manager.Instance).Select(page => page.Text));
            var table = InteractiveInterface.GetParamList().Select(item => item.SerialNumber).ToList();
            Assert.Contains("U0-57", table);
            for (int axis = 0; axis < 2; axis++)
            {
                Assert.Equal(table, AxisList(axis).Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));
            }
        }

        [Fact]
        public void Tick_AddsAndRemovesTheCodeOnItsOwnAxis()
        {
            Tick(0, "U0-57", true);
            Assert.Equal("Axis-1 U0-57", Monitored());
            Assert.Equal("Axis-1 U0-57", GridRows());
            // Kept so that the test can check RefreshForm leaves this same row object in the grid.
            var row = MonitorGrid.Rows[0];
            Manager.Instance.RefreshForm();
            Assert.True(Ticked(0, "U0-57"));
            Assert.False(Ticked(1, "U0-57"));
            // Setting the ticks calls neither Add nor Del, which would rebuild the monitor grid.
            Assert.Same(row, MonitorGrid.Rows[0]);

            Tick(0, "U0-57", false);
            Assert.Equal("", Monitored());
            Assert.Equal("", GridRows());
        }

        [Fact]
        public void Monitor_ShowsPolledValuesUntilStopped()
        {
            Tick(0, "U0-05", true);
            Tick(0, "U0-57", true);
            Tick(1, "U0-57", true);
            Manager.StartMonitor();
            try
            {
                // U0-05's 3105 with one decimal place shows as 310.5; the counters are worked out
                // in the constructor comment.
                AssertShownWithinAPoll("Axis-1 U0-05 310.5, Axis-1 U0-57 201268, Axis-2 U0-57 -281474976710655");
                // -15 shows as -1.5; words 1 1 0 0 give 1 + 65536 = 65537, and words 0 0 1 0 give
                // 2^32 = 4294967296.
                File.WriteAllText(DriveFile, "0 U0-05 -15\n0 U0-57 1 1 0 0\n1 U0-57 0 0 1 0\n");
                AssertShownWithinAPoll("Axis-1 U0-05 -1.5, Axis-1 U0-57 65537, Axis-2 U0-57 4294967296");
            }
            finally
            {
                Manager.StopMonitor();
            }
            // The file changes after the stop, so any later poll would show new values; after a
            // second the old ones are still shown.
            File.WriteAllText(DriveFile, "0 U0-05 1\n0 U0-57 0 0 0 0\n1 U0-57 0 0 0 0\n");
            Thread.Sleep(1000);
            Assert.Equal("Axis-1 U0-05 -1.5, Axis-1 U0-57 65537, Axis-2 U0-57 4294967296", Shown());
        }

        [Fact]
        public void MoveMonitorObject_ReordersAndKeepsOutOfRangeMoves()
        {
            Tick(0, "U0-00", true);
            Tick(0, "U0-01", true);
            Tick(0, "U0-02", true);
            // The list [00, 01, 02] becomes [01, 00, 02] after Down, [00, 02, 01] after Bottom,
            // [00, 01, 02] after Up and [02, 00, 01] after Top, and each call returns the entry's
            // new index.
            Assert.Equal(1, Manager.MoveMonitorObject(0, FreeMonitorManager.MoveMode.Down));
            Assert.Equal("Axis-1 U0-01, Axis-1 U0-00, Axis-1 U0-02", Monitored());
            Assert.Equal(2, Manager.MoveMonitorObject(0, FreeMonitorManager.MoveMode.Bottom));
            Assert.Equal("Axis-1 U0-00, Axis-1 U0-02, Axis-1 U0-01", Monitored());
            Assert.Equal(1, Manager.MoveMonitorObject(2, FreeMonitorManager.MoveMode.Up));
            Assert.Equal("Axis-1 U0-00, Axis-1 U0-01, Axis-1 U0-02", Monitored());
            Assert.Equal(0, Manager.MoveMonitorObject(2, FreeMonitorManager.MoveMode.Top));
            Assert.Equal("Axis-1 U0-02, Axis-1 U0-00, Axis-1 U0-01", Monitored());
            Assert.Equal(Monitored(), GridRows());

            // Moves off either end, and indexes outside the list, return the given index and leave
            // the order as it was.
            Assert.Equal(0, Manager.MoveMonitorObject(0, FreeMonitorManager.MoveMode.Up));
            Assert.Equal(2, Manager.MoveMonitorObject(2, FreeMonitorManager.MoveMode.Down));
            Assert.Equal(3, Manager.MoveMonitorObject(3, FreeMonitorManager.MoveMode.Top));
            Assert.Equal(-1, Manager.MoveMonitorObject(-1, FreeMonitorManager.MoveMode.Bottom));
            Assert.Equal("Axis-1 U0-02, Axis-1 U0-00, Axis-1 U0-01", Monitored());
        }

        [Fact]
        public void Del_RemovesEntriesAndTheirTicks()
        {
            Tick(0, "U0-00", true);
            Tick(0, "U0-05", true);
            Tick(1, "U0-05", true);
            // -1 selects nothing, so the list stays whole.
            Manager.Del(-1);
            Assert.Equal("Axis-1 U0-00, Axis-1 U0-05, Axis-2 U0-05", Monitored());

            // Index 1 is Axis-1 U0-05, so only that axis's tick is cleared, and axis 2 keeps its
            // own U0-05.
            Manager.Del(1);
            Assert.Equal("Axis-1 U0-00, Axis-2 U0-05", Monitored());
            Assert.Equal(Monitored(), GridRows());
            Assert.False(Ticked(0, "U0-05"));
            Assert.True(Ticked(1, "U0-05"));

            Manager.DelAll();
            Assert.Equal("", Monitored());
            Assert.Equal("", GridRows());
            Assert.False(Ticked(0, "U0-00"));
            Assert.False(Ticked(1, "U0-05"));
        }

        [Fact]
        public void Add_IgnoresTheSameCodeOnTheSameAxisOnly()
        {
            // A duplicate is detected by code and axis together, so the same code on axis 1 is
            // still added.
            Manager.Add(new ServoParaVal("U0-05", 0, 0));
            Manager.Add(new ServoParaVal("U0-05", 0, 0));
            Manager.Add(new ServoParaVal("U0-05", 0, 1));
            Assert.Equal("Axis-1 U0-05, Axis-2 U0-05", Monitored());
        }

        [Fact]
        public void ReadMultParam_GivesOneEntryAWord()
        {
            // U0-57 spans four words, so it gives its code on the first entry and an empty code on
            // the three after it; U0-05 gives one entry.
            var paras = new List<ServoParaVal> { new ServoParaVal("U0-57", 0, 0), new ServoParaVal("U0-05", 0, 0) };
            Assert.Equal(new[] { "U0-57 4660", " 3", " 0", " 0", "U0-05 3105" },
                InteractiveInterface.ReadMultParam(0, paras).Select(val => $"{val.SerialNumber} {val.Value}"));
            Assert.Empty(InteractiveInterface.ReadMultParam(0, new List<ServoParaVal>()));
        }

        [Fact]
        public void GetVal_ShowsEmptyBeforeAPollAndZeroForACounterMissingItsWords()
        {
            Manager.Add(new ServoParaVal("U0-57", 0, 0));
            Assert.Equal("", Manager.GetVal().Single().Val);
            // Puts a private value list holding only the counter's first word, which the test
            // expects to show as 0.
            typeof(FreeMonitorManager).GetField("_paraVals", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(Manager, new List<ServoParaVal> { new ServoParaVal("U0-57", 5, 0) });
            Assert.Equal("0", Manager.GetVal().Single().Val);
        }

        [Fact]
        public void ClosedPort_HasNoAxesAndPollsNothing()
        {
            Manager.Add(new ServoParaVal("U0-05", 0, 0));
            // The failed Open has already dropped the earlier file name, so the port is now
            // closed.
            Assert.Throws<FileNotFoundException>(() => DrivePort.Open(DriveFile + ".missing"));
            Assert.Empty(InteractiveInterface.GetAxisCount());
            Manager.StartMonitor();
            // With the port closed the poll reads nothing, so the value stays at the empty
            // pre-poll text.
            Thread.Sleep(1000);
            Manager.StopMonitor();
            Assert.Equal("", Manager.GetVal().Single().Val);
        }
    }
}
