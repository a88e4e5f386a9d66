/*
 * Drives the demo's main window as a user would, through DemoWindow. The tests type into named
 * controls, click its buttons and read back labels, lists and the log box. A reader process serves
 * each test over TCP or a serial link. Every control access goes through Do, so it runs on the
 * window's UI thread, and assertions about controls are made inside those calls. The expected
 * values come from ReaderProcess.SampleTags and from the reader's default settings.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlroDex.Tests
{
    /// <summary>
    /// The demo's own work, through the controls of the real window (under Xvfb).
    /// </summary>
    public class DemoWindowTests
    {
        /// <summary>
        /// Returns the display text of each combo item, as GetItemText renders it. This lets bound
        /// enum values be compared as strings.
        /// </summary>
        private static string[] Names(DemoWindow demo, string name)
        {
            ComboBox combo = demo.Reveal<ComboBox>(name);
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }

        [Fact]
        public void StartsWithFilledListsAndSerialPorts()
        {
            using (DemoWindow demo = new DemoWindow())
            {
                // The combo names are given exactly as the demo's fields are named, since Reveal
                // looks them up by name.
                foreach (string combo in new[] { "cmbTarget", "cmbAction", "cmbMode", "cmbSessioin", "cmbSearch" })
                {
                    // Mono binds a combo's DataSource once its tab has been shown.
                    demo.Do(() => demo.Reveal<ComboBox>(combo));
                    // Polls from the test thread and reads DataSource inside Do, until the binding
                    // has happened or five seconds have passed.
                    ReaderProcess.WaitUntil(() => { object source = null; demo.Do(() => source = demo.Get<ComboBox>(combo).DataSource); return source != null; });
                }
                demo.Do(() =>
                {
                    Assert.Equal(new[] { "SL_FLAG", "SESSION_S0", "SESSION_S1", "SESSION_S2", "SESSION_S3" }, Names(demo, "cmbTarget"));
                    Assert.Equal(8, demo.Reveal<ComboBox>("cmbAction").Items.Count);
                    // The mode list skips values, so a combo index is not the same as an RfMode
                    // value. For example, index 3 holds RFMODE4.
                    Assert.Equal(new[] { "RFMODE0", "RFMODE1", "RFMODE2", "RFMODE4", "RFMODE1001", "RFMODE1002", "RFMODE2000" }, Names(demo, "cmbMode"));
                    Assert.Equal(4, demo.Reveal<ComboBox>("cmbSessioin").Items.Count);
                    Assert.Equal("DUAL_TARGET_B_TO_A_SELECTEDFIRST", demo.Reveal<ComboBox>("cmbSearch").Text);
                    // ComPort is filled from SerialPort.GetPortNames, in the same order.
                    Assert.Equal(SerialPort.GetPortNames(), Names(demo, "ComPort"));
                    Assert.False(demo.Get<Button>("Scan").Visible);
                });
            }
        }

        private static void ConnectOverTcp(DemoWindow demo, ReaderProcess reader)
        {
            // Host and port go in as text. button5 is the TCP connect button, and success is
            // recognised by btnTCPDisconn becoming enabled.
            demo.Type("cmbTCPIPAddr", "127.0.0.1");
            demo.Type("TcpPort", reader.Port.ToString());
            demo.Click("button5");
            demo.Do(() => Assert.True(demo.Get<Button>("btnTCPDisconn").Enabled));
        }

        [Fact]
        public void ModeListGoesByTheModesValue()
        {
            using (ReaderProcess reader = new ReaderProcess())
            using (DemoWindow demo = new DemoWindow())
            {
                ConnectOverTcp(demo, reader);
                // Index 3 is RFMODE4. The test then moves the combo to index 0 before GetMode, so
                // the RFMODE4 seen afterwards must come from the reader's reply, matched to the
                // list by value.
                demo.Do(() => demo.Reveal<ComboBox>("cmbMode").SelectedIndex = 3);
                demo.Click("SetRFMode");
                demo.Do(() => demo.Get<ComboBox>("cmbMode").SelectedIndex = 0);
                demo.Click("GetMode");
                Assert.Equal("RFMODE4", demo.Text("cmbMode"));
                // The settings file in the working folder records the mode by its name.
                Assert.Contains("<values>RFMODE4</values>", File.ReadAllText("ASP51NV2SettingInfo.xml"));
            }
        }

        [Fact]
        public void ClosingDuringAnInventoryStopsIt()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                // No using block here, because the window has to be closed in the middle of the
                // test, while the inventory is still running.
                DemoWindow demo = new DemoWindow();
                ConnectOverTcp(demo, reader);
                demo.Click("StartInventory");
                // Waits for at least one singulation, so an inventory is certainly running when
                // the window closes.
                ReaderProcess.WaitUntil(() => int.Parse(demo.Text("lblTotalSingulation")) > 0);
                demo.Dispose();
                // Refused when no inventory runs; an inventory left running is stopped by it.
                Assert.Equal((uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT, new VelviVel().StopInventory());
            }
        }

        [Fact]
        public void ConnectsOverSerialInventoriesReadsAndExportsCsv()
        {
            using (ReaderProcess reader = new ReaderProcess(serial: "/dev/ttyUSB_COM9"))
            using (DemoWindow demo = new DemoWindow())
            {
                // Selects the serial device by the index of its name in the port list.
                demo.Do(() => demo.Get<ComboBox>("ComPort").SelectedIndex = demo.Get<ComboBox>("ComPort").Items.IndexOf("/dev/ttyUSB_COM9"));
                demo.Click("Connect");
                // Assert.True with the log as its message, so a failed connect shows what the demo
                // reported.
                Assert.True("2.1.0.3" == demo.Text("txtFirm"), demo.Log);
                Assert.Equal("1.1.0", demo.Text("tx_sdkversion"));
                Assert.Equal("30", demo.Text("PoweText"));
                demo.Do(() => Assert.True(demo.Get<RadioButton>("rbUsband").Checked));

                demo.Click("StartInventory");
                // The same button starts and stops the inventory. Six singulations means both
                // sample tags have been read several times before the second click stops the run.
                ReaderProcess.WaitUntil(() => int.Parse(demo.Text("lblTotalSingulation")) >= 6);
                demo.Click("StartInventory");
                Assert.Equal("Start", demo.Text("StartInventory"));
                Assert.Equal("2", demo.Text("lblTotalUnique"));
                demo.Do(() =>
                {
                    ListView list = demo.Get<ListView>("DatalistView");
                    // Sub item 6 is each row's read count. The counts of all rows must add up to
                    // the total singulation label.
                    Assert.Equal(int.Parse(demo.Text("lblTotalSingulation")), list.Items.Cast<ListViewItem>().Sum(i => int.Parse(i.SubItems[6].Text)));
                    list.Items[0].Selected = false;
                    list.Items[1].Selected = true;
                });
                // Selecting row 1 puts that row's EPC in the selected tag box, and later reads and
                // writes are aimed at that tag.
                Assert.Equal("E2801160600002054E1C0A02", demo.Text("txtSelectedTag"));

                // Start address and length are hex, as their key filters allow.
                demo.Do(() => demo.Get<RadioButton>("SELUSER").Checked = true);
                // Worked example: writing BBBB at hex offset A puts it in user word 10 of this
                // tag. The user memory in SampleTags starts 1111 2222 and so on, with word 10
                // being 0000. Reading B (11) words from word 1 then returns words 1 to 11, which
                // gives the string asserted below.
                demo.Type("txtEpc", "BBBB");
                demo.Type("text_off", "A");
                demo.Click("Write_Epc");
                demo.Type("text_off", "1");
                demo.Type("ReadLenth", "B");
                demo.Click("ReadTag");
                demo.Do(() => Assert.Equal("222233334444555566667777888899990000BBBBCCCC", demo.Get<ListView>("DatalistView").Items[1].SubItems[4].Text));

                demo.Click("button6");
                Form dialog = null;
                // The export button opens a save dialog. The dialog is found as the only open form
                // other than the main window.
                ReaderProcess.WaitUntil(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != demo.Form)) != null);
                // The click runs through the dialog's Invoke, so it happens on the thread that
                // owns the dialog.
                dialog.Invoke((Action)(() => FindSave(dialog).PerformClick()));
                ReaderProcess.WaitUntil(() => demo.Log.Contains("Export csv file successed."));
                // App.config names ".", the working folder.
                string csv = File.ReadAllText(Directory.GetFiles(reader.Folder, "*.csv").Single());
                Assert.StartsWith("Index,EPC,TID,RSSI,Data,Antenna Port,Count", csv);
                // Row index 2 is the second tag, followed by its TID from the sample file.
                Assert.Contains("2,E2801160600002054E1C0A02,E2801160200074CF085D0002,", csv);

                demo.Click("btnVcpDisConn");
                demo.Do(() => Assert.True(demo.Get<Button>("Connect").Enabled));
            }
        }

        private static Button FindSave(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                // A depth-first search that returns the first Button whose text, with the &
                // mnemonic marker removed, is "Save". It returns null when no such button is
                // found.
                Button found = child as Button != null && child.Text.Replace("&", "") == "Save" ? (Button)child : FindSave(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void TcpConnectChecksItsInputAndShowsReaderErrors()
        {
            using (ReaderProcess reader = new ReaderProcess())
            using (DemoWindow demo = new DemoWindow())
            {
                // With an empty address, the connect is refused before any connection is
                // attempted.
                demo.Click("button5");
                Assert.Contains("Please input IP address.", demo.Log);
                demo.Type("cmbTCPIPAddr", "127.0.0.1");
                // Nothing listens on port 1, so the reader library's PORT_OPEN_FAIL code (2) shows
                // in the log.
                demo.Type("TcpPort", "1");
                demo.Click("button5");
                Assert.Contains("Connect failed.(2)", demo.Log);
                ConnectOverTcp(demo, reader);

                // The sequence 1, 1, 3, 4 repeats port 1 and is refused. Changing the first entry
                // to 2 gives 2, 1, 3, 4, which is accepted.
                demo.Type("txtCustomRegion1", "1");
                demo.Type("txtCustomRegion2", "1");
                demo.Type("txtCustomRegion3", "3");
                demo.Type("txtCustomRegion4", "4");
                demo.Click("button4");
                Assert.Contains("Set Antenna Sequence parameter is incorrect.", demo.Log);
                demo.Type("txtCustomRegion1", "2");
                demo.Click("button4");
                Assert.Contains("Set antenna sequence command sent successfully.", demo.Log);

                demo.Type("txtSelectedTag", "E2801160600002054E1C0A02");
                // The sample kill password for this tag is 87654321, so a kill password of 1 makes
                // the tag operation fail. The failure arrives later through the error callback,
                // which is why the test waits for it.
                demo.Type("ReadPassward", "1");
                demo.Click("butKill");
                ReaderProcess.WaitUntil(() => demo.Log.Contains("0x9:E_IPJ_ERROR_TAG_ACCESS_FAILED"));
                demo.Click("btnTCPDisconn");
            }
        }
    }
}
