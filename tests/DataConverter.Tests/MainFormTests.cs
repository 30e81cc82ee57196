/*
 * Runs MainForm end to end with a timer standing in for the user at every dialog. Tests queue file
 * paths in the order the dialogs will ask for them. Each message box's caption is recorded in
 * order, so a test can assert which confirmations and warnings appeared. Each test gets a fresh
 * form, timer and folder, and Dispose releases the form and timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DataConverter.Tests
{
    /// <summary>
    /// Drives the window as a user would; a timer answers each dialog: a file dialog with the
    /// next path, a message box with its first button (OK or Yes). Needs a display (Xvfb).
    /// </summary>
    public class MainFormTests : IDisposable
    {
        static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly MainForm form = new MainForm();
        readonly Timer answerer = new Timer { Interval = 50 };
        readonly Queue<string> paths = new Queue<string>();
        readonly List<string> captions = new List<string>();

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            answerer.Tick += Answer;
            answerer.Start();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            answerer.Dispose();
        }

        void Answer(object sender, EventArgs e)
        {
            // ToArray takes a snapshot first, because clicking a button closes the dialog and
            // changes OpenForms during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToArray())
            {
                Button[] buttons = dialog.Controls.OfType<Button>().ToArray();
                // The exact-type and DropDown checks pick an editable plain combo box, taken as
                // the file-name field; a dialog without one is handled as a message box.
                ComboBox fileName = dialog.Controls.OfType<ComboBox>()
                    .FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (fileName != null)
                {
                    // Dequeue throws if a test queued fewer paths than the dialogs that open.
                    fileName.Text = paths.Dequeue();
                    buttons.First(b => b.Text == "Open").PerformClick();
                }
                else
                {
                    captions.Add(dialog.Text);
                    buttons[0].PerformClick();
                }
            }
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; an unknown name throws when indexing the empty result.
            return (T)form.Controls.Find(name, true)[0];
        }

        void AddFile(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines, ShiftJis);
            // The path is queued before the click because the click opens the dialog that consumes
            // it.
            paths.Enqueue(path);
            Find<Button>("addButton").PerformClick();
        }

        [Fact]
        public void Convert_EmptyCountIsIgnoredWhenItsOptionIsOffAndRefusedWhenOn()
        {
            AddFile("log.csv", "ags,100,0,500,866,0,0,0");

            // 移動平均 stays checked while its count is cleared and the angle is switched off
            Find<CheckBox>("calcAngleCB").Checked = true;
            Find<TextBox>("aveCntME").Text = "";
            Find<CheckBox>("calcAngleCB").Checked = false;
            Find<Button>("convertButton").PerformClick();

            // A single 確認 box is expected, and the output row must equal the input with no angle
            // columns, so the cleared count was not checked.
            Assert.Equal(new[] { "確認" }, captions);
            Assert.Equal("ags,100,0,500,866,0,0,0", File.ReadAllLines(Path.Combine(dir, "Conv-log-ags.csv"), ShiftJis)[1]);

            // 行指定 with an empty count
            captions.Clear();
            Find<RadioButton>("sepByLineCB").Checked = true;
            Find<RadioButton>("sepLineCB3").Checked = true;
            Find<TextBox>("sepLineME").Text = "";
            Find<Button>("convertButton").PerformClick();

            // With the line option on, the empty count gives a 警告 box and no part file is written.
            Assert.Equal(new[] { "警告" }, captions);
            Assert.False(File.Exists(Path.Combine(dir, "Conv-log-1.csv")));
        }

        [Fact]
        public void SrtLabelsToSpa_AddsTheMarksAtTheEndOfText1()
        {
            string srt = Path.Combine(dir, "rec.srt");
            string spa = Path.Combine(dir, "play.spa");
            File.WriteAllText(srt, "[Setting]\r\nPort=3\r\n[MarkData]\r\nOutcode1=3\r\nName1=開始\r\nOutcode2=4\r\nName2=End\r\n", ShiftJis);
            File.WriteAllText(spa, "[TEXT1]\r\nOld,1,,,,,,,\r\n[GRAPH]\r\nx=1\r\n", ShiftJis);
            paths.Enqueue(srt);
            paths.Enqueue(spa);

            // The first menu's first item asks for the .srt, then the .spa, matching the queue
            // order.
            ToolStripMenuItem advanced = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
            advanced.DropDownItems[0].PerformClick();

            Assert.Equal(new[] { "確認", "処理完了" }, captions);
            // Each Outcode/Name pair becomes "name,code" plus seven empty fields, added at the end
            // of [TEXT1] before [GRAPH] and ending in LF while the old lines keep CRLF.
            Assert.Equal("[TEXT1]\r\nOld,1,,,,,,,\r\n開始,3,,,,,,,\nEnd,4,,,,,,,\n[GRAPH]\r\nx=1\r\n", File.ReadAllText(spa, ShiftJis));
        }
    }
}
