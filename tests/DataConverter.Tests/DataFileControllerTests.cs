/*
 * Runs DataFileController's three conversions on small Shift_JIS CSV files in a temporary folder:
 * splitting by record type, splitting by line count, and writing SyncPlay .dat files. Each test
 * writes input with WriteInput, calls one load method with the output folder, then reads named
 * outputs back with ReadOutput and compares whole lines. Output names come from the input's base
 * name "log": Conv-log-<type>.csv, Conv-log-<n>.csv and SP-log-<kind>.dat.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace DataConverter.Tests
{
    public class DataFileControllerTests
    {
        static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");
        static readonly bool[] NoFilter = new bool[4];

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and never
        /// sees another test's outputs.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly DataFileController controller = new DataFileController();

        string WriteInput(params string[] lines)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "log.csv");
            File.WriteAllLines(path, lines, ShiftJis);
            return path;
        }

        string[] ReadOutput(string name)
        {
            return File.ReadAllLines(Path.Combine(dir, name), ShiftJis);
        }

        [Fact]
        public void SplitByType_WritesOneFilePerTypeWithHeaderAndTime()
        {
            // 3723004 ms is 1 h, 2 min, 3 s and 4 ms, so with the first argument true the expected
            // time column reads 01:02:03.004.
            string input = WriteInput("ags,3723004,1,2,3,4,5,6", "geo,3723005,7,8,9");

            Assert.True(controller.loadAndSepType(true, false, false, 0, false, NoFilter, input, dir));

            Assert.Equal(new[] { "種別,時刻,加速度X,加速度Y,加速度Z,角速度X,角速度Y,角速度Z", "ags,01:02:03.004,1,2,3,4,5,6" },
                ReadOutput("Conv-log-ags.csv"));
            Assert.Equal(new[] { "種別,時刻,地磁気X,地磁気Y,地磁気Z", "geo,01:02:03.005,7,8,9" },
                ReadOutput("Conv-log-geo.csv"));
            // No batt line was given, so not even a header-only batt file may exist.
            Assert.False(File.Exists(Path.Combine(dir, "Conv-log-batt.csv")));
        }

        [Fact]
        public void SplitByLineCount_StartsANewPartAfterEachCount()
        {
            // Five lines with a count of 2 give parts of 2, 2 and 1 lines, numbered from 1 and
            // without a header row.
            string input = WriteInput("batt,1,1,1", "batt,2,1,1", "batt,3,1,1", "batt,4,1,1", "batt,5,1,1");

            Assert.True(controller.loadAndSepFile(2, false, false, false, 0, false, NoFilter, input, dir));

            Assert.Equal(new[] { "batt,1,1,1", "batt,2,1,1" }, ReadOutput("Conv-log-1.csv"));
            Assert.Equal(new[] { "batt,3,1,1", "batt,4,1,1" }, ReadOutput("Conv-log-2.csv"));
            Assert.Equal(new[] { "batt,5,1,1" }, ReadOutput("Conv-log-3.csv"));
        }

        [Fact]
        public void SyncPlay_SplitsAgsIntoAccAndGyr()
        {
            string input = WriteInput("ags,100,1,2,3,4,5,6");

            Assert.True(controller.loadAndSepSyncPlay(NoFilter, input, dir));

            // Time stays raw in milliseconds; fields 1–3 go to acc and 4–6 to gyr.
            Assert.Equal(new[] { "$var time msec", "$var ax short", "$var ay short", "$var az short", "", "$data", "100,1,2,3" },
                ReadOutput("SP-log-acc.dat"));
            Assert.Equal(new[] { "$var time msec", "$var gx short", "$var gy short", "$var gz short", "", "$data", "100,4,5,6" },
                ReadOutput("SP-log-gyr.dat"));
            Assert.False(File.Exists(Path.Combine(dir, "SP-log-geo.dat")));
        }

        [Fact]
        public void SyncPlay_ExtDataAndEdgeHeadersNameEachColumnOnce()
        {
            // The four zeros after the time are not expected in the edata row; only the values 10
            // to 21 follow it.
            string input = WriteInput(
                "ext data,100,0,0,0,0,10,11,12,13,14,15,16,17,18,19,20,21",
                "ext edge,100,1,0,1,0,1");

            Assert.True(controller.loadAndSepSyncPlay(NoFilter, input, dir));

            string[] edata = ReadOutput("SP-log-edata.dat");
            // Skip(1) passes the time variable, so the next twelve lines must be ad0 to ad11, each
            // named once.
            Assert.Equal(Enumerable.Range(0, 12).Select(i => "$var ad" + i + " short"), edata.Skip(1).Take(12));
            Assert.Equal("100,10,11,12,13,14,15,16,17,18,19,20,21", edata.Last());
            string[] eedge = ReadOutput("SP-log-eedge.dat");
            Assert.All(eedge.Where(l => l.StartsWith("$var") && l != "$var time msec"), l => Assert.EndsWith(" short", l));
            Assert.Equal("100,1,0,1,0,1", eedge.Last());
        }

        [Fact]
        public void DcCutFilter_FiltersCheckedChannelsAndCopiesTheOthers()
        {
            // Only terminal 1 is flagged, so only its extra column holds filtered values, 980 and
            // 960; terminals 2–4 are copied unchanged.
            string input = WriteInput("ead,100,1000,7,8,9", "ead,120,1000,7,8,9");

            Assert.True(controller.loadAndSepType(false, false, false, 0, false, new[] { true, false, false, false }, input, dir));

            string[] lines = ReadOutput("Conv-log-ead.csv");
            Assert.Equal("種別,時刻,端子1AD値,端子2AD値,端子3AD値,端子4AD値,端子1AD値(フィルタあり),端子2AD値(フィルタなし),端子3AD値(フィルタなし),端子4AD値(フィルタなし)", lines[0]);
            Assert.Equal("ead,100,1000,7,8,9,980,7,8,9", lines[1]);
            Assert.Equal("ead,120,1000,7,8,9,960,7,8,9", lines[2]);
        }

        [Fact]
        public void QuaternionLines_GetEulerColumns()
        {
            string input = WriteInput("qags,100,15826,4240,0,0,0,0,1000,0,0,0", "qags,120,15826,0,0,4240,0,0,1000,0,0,0");

            // With the fifth argument true, three angle columns follow the twelve input fields.
            Assert.True(controller.loadAndSepType(false, false, false, 0, true, NoFilter, input, dir));

            string[] lines = ReadOutput("Conv-log-qags.csv");
            Assert.EndsWith(",ロール(X),ピッチ(Y),ヨー(Z)", lines[0]);
            AssertAngles(new[] { -30.0, 0.0, 0.0 }, lines[1]);
            AssertAngles(new[] { 0.0, 0.0, 30.0 }, lines[2]);
        }

        [Fact]
        public void TiltAngle_MovingAverageAveragesTheLastSamples()
        {
            // The plain run gives 30 and 60 in field 8; the averaged run's second row is their
            // mean, 45.
            string input = WriteInput("ags,100,0,500,866,0,0,0", "ags,120,0,866,500,0,0,0");

            Assert.True(controller.loadAndSepType(false, true, true, 1, false, NoFilter, input, dir));
            string[] averaged = ReadOutput("Conv-log-ags.csv");
            // Deleting the first output makes the next read see only the second run's file.
            File.Delete(Path.Combine(dir, "Conv-log-ags.csv"));
            Assert.True(controller.loadAndSepType(false, true, false, 0, false, NoFilter, input, dir));
            string[] plain = ReadOutput("Conv-log-ags.csv");

            Assert.Equal(" 30.00", averaged[1].Split(',')[8]);
            Assert.Equal(" 45.00", averaged[2].Split(',')[8]);
            Assert.Equal(" 30.00", plain[1].Split(',')[8]);
            Assert.Equal(" 60.00", plain[2].Split(',')[8]);
        }

        [Fact]
        public void EmptyPathOrLineCountBelowOne_ReturnsFalseAndWritesNothing()
        {
            string input = WriteInput("batt,1,1,1");

            // An empty output folder, a line count of 0 and an empty input path must each be
            // refused, leaving only the input file in the folder.
            Assert.False(controller.loadAndSepType(false, false, false, 0, false, NoFilter, input, ""));
            Assert.False(controller.loadAndSepFile(0, false, false, false, 0, false, NoFilter, input, dir));
            Assert.False(controller.loadAndSepSyncPlay(NoFilter, "", dir));

            Assert.Equal(new[] { input }, Directory.GetFiles(dir));
        }

        static void AssertAngles(double[] expected, string line)
        {
            // From field 12 on there must be exactly the three angles, each within 0.01 of its
            // expected value.
            double[] actual = line.Split(',').Skip(12).Select(double.Parse).ToArray();
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.InRange(actual[i], expected[i] - 0.01, expected[i] + 0.01);
            }
        }
    }
}
