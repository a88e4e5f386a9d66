/*
 * A Windows Forms front end that drives an RFID reader through the AlroDex library's VelviVel
 * object held in Device. The user connects over a serial port (VCP) or TCP. After connecting, the
 * form reads back the region, antennas, power, mode, session, search mode, firmware and SDK
 * version into their controls, and ControlsEnabled turns control groups on or off from isConnected
 * and connType. Tag operations turn the hex text in the selected-tag box into bytes and pass them
 * to the library, and every outcome is appended to the Devmes log. Inventory reports arrive
 * through the callbacks registered in Load. They are marshalled onto the UI thread with Invoke and
 * merged into the list by EPC, or by TID when the EPC is null, while readTimer turns total_time
 * and singulationCount into a duration and a rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlroDex;
using static AlroDex.Types;
using System.Configuration;
using System.IO;
using System.IO.Ports;

namespace AlroDex_Demo_Tool
{
    public partial class AlroDex_Demo_Tool : Form
    {
        #region variable
        /// <summary>
        /// The reader this window drives.
        /// </summary>
        private VelviVel Device = new VelviVel();
        /// <summary>
        /// Environment.TickCount taken when an inventory starts or the list is flushed; timer1_Tick
        /// subtracts it from the current tick count to get the elapsed milliseconds.
        /// </summary>
        int total_time;
        /// <summary>
        /// Counts every tag report since the last clear, repeats included, so it can exceed the
        /// number of rows; it feeds Total Singulation and the rate.
        /// </summary>
        int singulationCount;
        /// <summary>
        /// True from a successful start command until the stop; the disconnect and closing handlers
        /// check it before releasing the reader.
        /// </summary>
        private volatile bool m_bInventory = false;                      //inventory state
        /// <summary>
        /// Maps each EPC string, or the TID when the EPC is null, to the index of its row in
        /// DatalistView, so it must be cleared together with the list or stored indexes would point
        /// at the wrong rows.
        /// </summary>
        System.Collections.Hashtable mTagHashTable = new System.Collections.Hashtable();

        /// <summary>
        /// Drives ControlsEnabled and decides whether closing the form calls Disconnect.
        /// </summary>
        private bool isConnected=false;//connect state
        /// <summary>
        /// Row that ShowTagData reselects after every report; reset to 0 whenever the table is
        /// cleared.
        /// </summary>
        private int selectedIndex = 0;

        //Connect type
        private string connType = "";
        /// <summary>
        /// Each Get handler sets its own flag to true on a failed read and false on success; the
        /// TCP connect looks at all of them together after its read-back.
        /// </summary>
        private bool getPowerErr = false;
        private bool getAntennaErr = false;
        private bool getModeErr = false;
        private bool getSessionErr = false;
        private bool getSearchErr = false;
        private bool getFirmErr = false;
        private bool getRegionErr = false;

        #endregion
        #region  Init and unload
        /// <summary>
        /// Only builds the controls; the combo lists, port list and library callbacks are set up in
        /// the Load handler.
        /// </summary>
        public AlroDex_Demo_Tool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the reader addresses reported by the library into cmbTCPIPAddr, keeping the button
        /// disabled until the search ends.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnSearch.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            cmbTCPIPAddr.Items.Clear();
            cmbTCPIPAddr.Text = "";
            List<String> ipInfos = new List<string>();
            // The list is passed by ref, so the library may replace it, which is why it is checked
            // for null afterwards.
            Device.GetDeviceIPInformation(ref ipInfos);
            if (ipInfos != null && ipInfos.Count > 0)
            { 
                foreach (String info in ipInfos)
                {
                    // Empty entries are skipped so the item count below reflects only usable
                    // addresses.
                    if(info != "")
                       cmbTCPIPAddr.Items.Add(info);
                }
            }
            // Success is judged by the number of items added, not by any return value from the
            // library.
            if (cmbTCPIPAddr.Items.Count > 0)
            {
                this.Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + "Search success." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }
            else
            {
                this.Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + "IP address not found." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }

            btnSearch.Enabled = true;
        }
        //Initialize interface
        private void initForms()
        {
            // Binds the combos to the SDK enum lists before the COM ports are listed.
            SetComboList();
            string[] portArray = GetPortList();

            // With no ports the combo stays empty, and the VCP Connect handler then logs that the
            // COM port does not exist.
            if (portArray.Length != 0)
            {
                foreach (var t in portArray) ComPort.Items.Add(t);
                if (ComPort.Items.Count > 0)
                    ComPort.SelectedIndex = 0;
            }
        }
        //vcp disconnect
        private void btnVcpDisconnect_click(object sender, EventArgs e)
        {
            // The inventory is stopped first, which resets m_bInventory, the timer and the Start
            // button before the link goes away.
            if (m_bInventory)
            {
                StopInventory();
            }
            uint nret = 0;
            nret = Device.Disconnect();
            // Only a zero status clears isConnected; on failure the form stays in the connected
            // state and only the log records the code.
            if (nret == 0)
            {
                ComPort.Enabled = true;
                Scan.Enabled = true;
                txtBaudRate.Enabled = true;
                Connect.Enabled = true;
                button5.Enabled = true;
                btnVcpDisConn.Enabled = false;
                isConnected = false;
            }
            else
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "Disconnect failed." + "(" + nret + ")" + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }
            ControlsEnabled();                                 //Control enabled and disabled
        }
        //vcp scan
        private void button4_Click(object sender, EventArgs e)
        {
            // Handler of the hidden Scan button; it rebuilds the port list from scratch and
            // selects the first entry when any port was found.
            string[] portArray = SerialPort.GetPortNames();
            uint setindex = 0;
            ComPort.Items.Clear();
            if (portArray.Length != 0)
            {
                foreach (var t in portArray)
                {
                    ComPort.Items.Add(t);
                    setindex++;
                }
                if(setindex != 0)
                   ComPort.SelectedIndex = 0;
            }   
        }
        #endregion

        #region SDK FUNCTION
        //vcp connetc
        private void button1_Click(object sender, EventArgs e)
        {
            // connType is set to VCP before the attempt, so it keeps that value even if the
            // connection fails.
            Cursor.Current = Cursors.WaitCursor;
            connType = "VCP";
            uint nret = 0;
            // ComPort is a drop-down list, so non-empty text means an item is selected and
            // SelectedItem is not null.
            if (ComPort.Text.Length > 0)
            {
                string com = ComPort.SelectedItem.ToString();
                nret = Device.ConnectWithVCP(com);
                if (nret == 0)
                {

                    // After a zero status the settings are read back by calling each Get handler
                    // with its button as sender; unlike the TCP path, the error flags they set are
                    // not checked here.
                    isConnected = true;

                    btnGetRegion(button2, e);
                    btnGetAntenna_Click(button8, e);
                    GetPower_Click(GetPower, e);
                    GetMode_Click(GetMode, e);
                    GetSession_Click(GetSession, e);
                    btnGetSearch_Click(GetSearch, e);
                    button1_Click_2(button1, e);
                    GetFirm();
                }
                else
                {
                    Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Connect failed." + "(" + nret + ")" + Environment.NewLine);
                }
            }
            else
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") +" COM port is not exist,please check it." + Environment.NewLine);
            }

            this.Devmes.ScrollToCaret();
            ControlsEnabled();
        }
        //set antenna
        private void btnSetAntenna_Click(object sender, EventArgs e)
        {
            // Sends the four antenna check boxes as enable flags, in order ANT1 to ANT4.
            uint nret = 0;
            nret = Device.SetAntennaPorts(this.An1.Checked, this.An2.Checked, this.An3.Checked, this.An4.Checked);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Set antenna command sent successfully." : " Set antenna command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //write tag epc
        private void Write_Epc_Click(object sender, EventArgs e)
        {
            // Both empty-field warnings are collected first, so the user sees every missing input
            // in one pass.
            string strError = "";

            if (this.txtEpc.Text == "")
                strError += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [WARNING]Please input write memory content." + Environment.NewLine;

            if (text_off.Text == "")
                strError += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [WARNING]Please input start address." + Environment.NewLine;

            if (strError != "")
            {
                Devmes.AppendText(strError);
                this.Devmes.ScrollToCaret();
                return;
            }

            uint nret = 0;
            // Spaces and any "0x" are stripped, and an odd digit count is rejected because
            // HexStringToByteArray consumes two characters per byte.
            string strEPC = this.txtEpc.Text.Replace(" ", "").Replace("0x", "");
            if (strEPC.Length % 2 != 0)
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Please input correct write memory content." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                return;
            }
            byte[] epc = HexStringToByteArray(strEPC);

            // An empty selected-tag box gives zero digits, which passes the even-length check and
            // becomes an empty byte array.
            string selectedEPC = this.txtSelectedTag.Text.Replace(" ", "").Replace("0x", "");
            if (selectedEPC.Length % 2 != 0)
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Please input correct epc of selected." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                return;
            }

            // The bytes written come from txtEpc, and the selected-tag bytes tell the library
            // which tag to write to.
            byte[] selectedepc = HexStringToByteArray(selectedEPC);

            // The bank falls back to RESERVED when no radio button is checked. The start address
            // and password are parsed as hex, as their key filters allow, and an empty password
            // box sends 0.
            nret = Device.WriteMemory(                                                              //write tag
                       SELSERVED.Checked ? MemBankType.MEM_RESERVED :
                       SELEPC.Checked ? MemBankType.MEM_EPC :
                       SELTID.Checked ? MemBankType.MEM_TID :
                       SELUSER.Checked ? MemBankType.MEM_USER : MemBankType.MEM_RESERVED,
                       Convert.ToUInt32(this.text_off.Text, 16),   //Memory start address
                       Convert.ToUInt32(this.ReadPassward.Text == "" ? "0" : this.ReadPassward.Text, 16),   //epc tag password
                       epc,
                       selectedepc);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Write tag command sent successfully." : " Write tag command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //convert hex string to byte array
        private static byte[] HexStringToByteArray(string s)
        {
            // Turns each pair of hex digits into one byte, for example "0A1B" becomes { 0x0A, 0x1B
            // }. The array length is half the string length, so callers check for an even length
            // first; with "ABC" the loop would ask Substring for two characters at index 2 and
            // throw. A non-hex character makes Convert.ToByte throw a FormatException.
            s = s.Replace(" ", "").Replace("0x", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        //read tag
        private void ReadTag_Click(object sender, EventArgs e)
        {
            // Reads the chosen bank of the selected tag; only the status is handled here.
            uint nret = 0;
            string selectedEPC = this.txtSelectedTag.Text.Replace(" ", "").Replace("0x", "");
            StringBuilder strError = new StringBuilder();

            // Checks run before any conversion so that invalid input is logged instead of throwing
            // from HexStringToByteArray or Convert.ToUInt32.
            if (selectedEPC.Length % 2 != 0)
                strError.AppendLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [WARNING]Please input correct epc of selected.");

            if (this.text_off.Text == "")
                strError.AppendLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [WARNING]Please input start address.");


            if (this.ReadLenth.Text == "")
                strError.AppendLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [WARNING]Please input length.");

            if (strError.ToString().Length > 0)
            {
                Devmes.AppendText(strError.ToString());
                this.Devmes.ScrollToCaret();
                return;
            }

            byte[] selectedepc = HexStringToByteArray(selectedEPC);

            // The length is parsed as hex like the address, so "10" in the Length box asks for 16.
            nret = Device.ReadMemory(
                       SELSERVED.Checked ? MemBankType.MEM_RESERVED :
                        SELEPC.Checked ? MemBankType.MEM_EPC :
                        SELTID.Checked ? MemBankType.MEM_TID :
                        SELUSER.Checked ? MemBankType.MEM_USER : MemBankType.MEM_RESERVED,
                       Convert.ToUInt32(this.text_off.Text, 16),   //Memory start address
                       Convert.ToUInt32(this.ReadLenth.Text, 16),   //length
                       Convert.ToUInt32(this.ReadPassward.Text == "" ? "0" : this.ReadPassward.Text, 16),   //epc tag password
                       selectedepc);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Read tag command sent successfully." : " Read tag command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //set selected tag
        private void btnSelectMask_Click(object sender, EventArgs e)
        {
            // Sends a select mask built from the selected-tag bytes, the bank, the target, the
            // action and a hex start offset.
            uint nret = 0;
            string selectedEPC = this.txtSelectedTag.Text.Replace(" ", "").Replace("0x", "");
            byte[] epc = new byte[0];

            if (selectedEPC.Length % 2 != 0)
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Please input correct epc of selected." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                return;
            }
            epc = HexStringToByteArray(selectedEPC);

            // The bank test checks TID before EPC here, unlike the other handlers, but only one
            // radio button can be checked, so the chosen bank is the same.
            nret = Device.SetSelectMask(
                    SELSERVED.Checked ? MemBankType.MEM_RESERVED :
                        SELTID.Checked ? MemBankType.MEM_TID :
                        SELEPC.Checked ? MemBankType.MEM_EPC :
                        SELUSER.Checked ? MemBankType.MEM_USER : MemBankType.MEM_RESERVED,
                        (TargetType)cmbTarget.SelectedIndex,
                        (ActionType)cmbAction.SelectedIndex,
                    Convert.ToUInt32(this.SelOffset.Text, 16),                //Memory start address
                    epc);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Select command sent successfully." : " Select command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //tcp connetc
        private void button5_Click(object sender, EventArgs e)
        {
            // The port comes from the read-only TcpPort box, which the designer fills with 5000.
            Cursor.Current = Cursors.WaitCursor;
            if (cmbTCPIPAddr.Text == "")
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Please input IP address." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                return;
            }
            
            // The Connect button stays disabled during the attempt and is re-enabled on each
            // failure path; on success ControlsEnabled keeps it disabled.
            button5.Enabled = false;
            uint nret = 0;
            // A zero status alone does not count as connected here; the read-back below also has
            // to succeed at least once.
            nret = Device.ConnectWithTCP(this.cmbTCPIPAddr.Text, this.TcpPort.Text);
            if (nret == 0)
            {
                btnGetRegion(button2, e);
                btnGetAntenna_Click(button8, e);
                GetPower_Click(GetPower, e);
                GetMode_Click(GetMode, e);
                GetSession_Click(GetSession, e);
                btnGetSearch_Click(GetSearch, e);
                button1_Click_2(button1, e);
                GetFirm();

                // The connection counts as failed only when all seven reads failed, and it is then
                // released. One successful read is enough to treat the reader as connected.
                if (getRegionErr && getAntennaErr && getPowerErr && getModeErr && getSessionErr && getSearchErr && getFirmErr)
                {
                    Device.Disconnect();
                    button5.Enabled = true;
                    Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Connect failed." + "(" + nret + ")" + Environment.NewLine);
                    this.Devmes.ScrollToCaret();
                    return;
                }
            }
            else
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Connect failed." + "(" + nret + ")" + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                button5.Enabled = true;
                return;
            }


            // connType is set only after the read-back succeeds, so a failed TCP attempt leaves it
            // unchanged.
            isConnected = true;
            connType = "TCP";
            ControlsEnabled();                                              //control control enabled & disabled
        }
        //tcp disconnect
        private void btnTcpDiscon_Click(object sender, EventArgs e)
        {
            // Same sequence as the VCP disconnect: a running inventory is stopped first, and only
            // a zero status clears isConnected.
            if (m_bInventory)
            {
                StopInventory();
            }
            uint nret = 0;
            nret = Device.Disconnect();
            if (nret == 0)
            {
                ComPort.Enabled = true;
                Scan.Enabled = true;
                txtBaudRate.Enabled = true;
                Connect.Enabled = true;
                button5.Enabled = true;
                btnVcpDisConn.Enabled = false;
                isConnected = false;
            }
            else
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "Disconnect failed." + "(" + nret + ")" + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }
            ControlsEnabled();                                              //control control enabled & disabled
        }
        //kill tag
        private void btnKill_Click(object sender, EventArgs e)
        {
            // Kills the tag named in the selected-tag box, using the hex password box, where an
            // empty box sends 0.
            string selectedEPC = this.txtSelectedTag.Text.Replace(" ", "").Replace("0x", "");
            byte[] epc = new byte[0];
            uint nret;
            if (selectedEPC.Length % 2 != 0)
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Please input correct epc of selected." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                return;
            }
            epc = HexStringToByteArray(selectedEPC);

            nret = Device.Kill(
            Convert.ToUInt32(this.ReadPassward.Text == "" ? "0" : this.ReadPassward.Text, 16),   //epc tag password
            epc);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Kill tag command sent successfully." : " Kill tag command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //set tx power
        private void SetPower_Click(object sender, EventArgs e)
        {
            // Power is parsed as an unsigned decimal, unlike the hex tag fields, and the parsed
            // value goes to SetTxPower unchanged.
            uint nret = 0;
            String mes = "";
            uint power;
            // TryParse rejects empty text, so the first test only makes that case explicit; focus
            // returns to the box when the value is refused.
            if (PoweText.Text == "" || !uint.TryParse(PoweText.Text, out power))
            {
                mes = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " [WARNING]Please input the correct power.";
                PoweText.Focus();
            }
            else
            {

                nret = Device.SetTxPower(power);            //set tx power
                mes = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Set power command sent successfully." : " Set power command sent failed.");
                
            }
            Devmes.AppendText(mes + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //get tx power
        private void GetPower_Click(object sender, EventArgs e)
        {
            // Shows the reported power in decimal and records success or failure in getPowerErr
            // for the TCP connect check.
            UInt32 power = 0;
            uint nret = 0;

            nret = Device.GetTxPower(ref power);        //get tx power
            if (nret == 0)
            {
                PoweText.Text = Convert.ToString(power);
                getPowerErr = false;
            }
            else
            {
                getPowerErr = true;
            }
            
            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Get power command sent successfully." : " Get power command sent failed.") + Environment.NewLine);

            this.Devmes.ScrollToCaret();
        }
        //get antenna
        private void btnGetAntenna_Click(object sender, EventArgs e)
        {
            // On success the four check boxes mirror the reader's enabled antennas; on failure
            // they keep their previous state.
            uint nret = 0;
            bool anten1 = false;
            bool anten2 = false;
            bool anten3 = false;
            bool anten4 = false;
            nret = Device.GetAntennaPorts(ref anten1, ref anten2, ref anten3, ref anten4);
            if (nret == 0)
            {
                An1.Checked = anten1;
                An2.Checked = anten2;
                An3.Checked = anten3;
                An4.Checked = anten4;
                getAntennaErr = false;
            }
            else
            {
                getAntennaErr = true;
            }

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Get antenna command sent successfully." : " Get antenna command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //clear read data
        private void Clear_Click(object sender, EventArgs e)
        {
            // Restarts the duration clock and empties the table, the counters and the Devmes log.
            total_time = Environment.TickCount;
            ClearTableData();
        }
        //set RF mode
        private void SetRFMode_Click(object sender, EventArgs e)
        {
            uint nret = 0;

            // RfMode has no value 3, so the list goes by the item's value, not its position.
            // GetMode_Click selects the item by value in the same way.
            nret = Device.SetRfMode((RfMode)cmbMode.SelectedValue);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Set mode command sent successfully." : " Set mode command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //get RF mode
        private void GetMode_Click(object sender, EventArgs e)
        {
            // SelectedValue takes the enum's integer value, so the matching item is chosen even
            // though the mode values are not consecutive.
            RfMode mode = 0;
            uint nret = 0;

            nret = Device.GetRfMode(ref mode);
            if (nret == 0)
            {
                cmbMode.SelectedValue = Convert.ToInt32(mode);
                getModeErr = false;
            }
            else
            {
                getModeErr = true;
            }
            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Get mode command sent successfully." : " Get mode failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //set session
        private void SetSession_Click(object sender, EventArgs e)
        {
            // The selected position is cast straight to SessionType, so position 0 sends value 0,
            // position 1 sends value 1, and so on.
            uint nret = 0;

            nret = Device.SetSession((SessionType)cmbSessioin.SelectedIndex);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Set session command sent successfully." : " Set session command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //get session
        private void GetSession_Click(object sender, EventArgs e)
        {
            // The reverse of SetSession_Click: the reported enum value becomes the list position.
            SessionType session = 0;
            uint nret = 0;

            nret = Device.GetSession(ref session);
            if (nret == 0)
            {
                cmbSessioin.SelectedIndex = Convert.ToInt32(session);
                getSessionErr = false;
            }
            else
            {
                getSessionErr = true;
            }
            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Get session command sent successfully." : " Get session command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //set search
        private void btnSetSearch_Click(object sender, EventArgs e)
        {
            // Same position-to-enum cast as the session setter, applied to SearchMode.
            uint nret = 0;

            nret = Device.SetSearchMode((SearchMode)cmbSearch.SelectedIndex);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Set search command sent successfully." : " Set search command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //get search
        private void btnGetSearch_Click(object sender, EventArgs e)
        {
            // The reported search mode's integer value is used as the list position.
            SearchMode mode = 0;
            uint nret = 0;

            nret = Device.GetSearchMode(ref mode);
            if (nret == 0)
            {
                cmbSearch.SelectedIndex = Convert.ToInt32(mode);
                getSearchErr = false;
            }
            else
            {
                getSearchErr = true;
            }
            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Get search command sent successfully." : " Get search command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        //Get firm
        private void GetFirm()
        {
            // Reads the firmware version and then the SDK version. Only the firmware read sets
            // getFirmErr; the SDK version result is not checked, and its box is overwritten with
            // whatever string comes back.
            string firmware = "";
            string sdkversion = "";
            uint nret = 0;


            nret = Device.GetFirmwareVersion(ref firmware);

            if (nret == 0)
            {
                this.txtFirm.Text = firmware;
                getFirmErr = false;
            }
            else
            {
                getFirmErr = true;
            }
            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Get firm command sent successfully." : " Get firm command sent failed.") + Environment.NewLine);

            Device.GetSdkVersion(ref sdkversion);
            this.tx_sdkversion.Text = sdkversion;
            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Get SDK Version" + Environment.NewLine);

            this.Devmes.ScrollToCaret();
        }
        //set region
        private void btnRegion_Click(object sender, EventArgs e)
        {
            // Each radio button is tested in turn and the last checked one wins; since the buttons
            // are exclusive, at most one matches. The region starts at enum value 0 and stays
            // there only if none is checked.
            uint nret = 0;
            AlroDex.Types.RegionType region = 0;
            if (rbUsband.Checked == true)
            {
                region = AlroDex.Types.RegionType.REGION_FCC_CFR_47_15_C;
            }
            if (rbEuBand.Checked == true)
            {
                region = AlroDex.Types.RegionType.REGION_ETSI_EN_302_208_V1_4_1;
            }
            if (rbJpband.Checked == true)
            {
                region = AlroDex.Types.RegionType.REGION_JAPAN_DEFAULT;
            }
            if (rbKoreanband.Checked == true)
            {
                region = AlroDex.Types.RegionType.REGION_KOREA_917_923_MHZ_2012;
            }
            if (rbChinaband.Checked == true)
            {
                region = AlroDex.Types.RegionType.REGION_CHINA_920_925_MHZ;
            }

            nret = Device.SetRegion(
            region);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Set region command sent successfully." : " Set region command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
            // After a successful region change the RF mode is read back, so cmbMode shows the
            // reader's current mode.
            if (nret == 0)
            {
                GetMode_Click(GetMode, e);
            }

        }
        //get region
        private void btnGetRegion(object sender, EventArgs e)
        {
            // A reported region that matches none of the five known values leaves the previous
            // radio selection unchanged, though the read still counts as successful.
            uint nret = 0;
            AlroDex.Types.RegionType region = 0;
            nret = Device.GetRegion(ref region);
            if (nret == 0)
            {
                if (region == AlroDex.Types.RegionType.REGION_FCC_CFR_47_15_C)
                {
                    rbUsband.Checked = true;
                }
                if (region == AlroDex.Types.RegionType.REGION_ETSI_EN_302_208_V1_4_1)
                {
                    rbEuBand.Checked = true;
                }
                if (region == AlroDex.Types.RegionType.REGION_JAPAN_DEFAULT)
                {
                    rbJpband.Checked = true;
                }
                if (region == AlroDex.Types.RegionType.REGION_KOREA_917_923_MHZ_2012)
                {
                    rbKoreanband.Checked = true;
                }
                if (region == AlroDex.Types.RegionType.REGION_CHINA_920_925_MHZ)
                {
                    rbChinaband.Checked = true;
                }
                getRegionErr = false;
            }
            else
            {
                getRegionErr = true;
            }

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Get region command sent successfully." : " Get region command sent failed.") + Environment.NewLine);

            this.Devmes.ScrollToCaret();
        }

        #region start stop inventory
        void startInventory_Click(object sender, EventArgs e)
        {
            // Toggles the inventory. The button is disabled while the command runs and re-enabled
            // on every return path, and a failed stop or start leaves m_bInventory unchanged.
            uint nret = 0;
            string strShow = "";
            StartInventory.Enabled = false;
            if (m_bInventory == true)
            {
                nret = Device.StopInventory();
                if (nret != 0)
                {
                    strShow = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Stop inventory command sent failed." + "(" + nret + ")";
                    Devmes.AppendText(strShow + Environment.NewLine);
                    this.Devmes.ScrollToCaret();
                    StartInventory.Enabled = true;
                    return;
                }
                m_bInventory = false;
                StartInventory.Text = "Start";
                readTimer.Enabled = false;
            }
            else if (m_bInventory == false)
            {
                nret = Device.StartInventory(true, true, true, true, true, true, true);  //Start and to obtain inventory data via events
                if (nret != 0)
                {
                    strShow = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Start inventory command sent failed(." + nret + ")";

                    Devmes.AppendText(strShow + Environment.NewLine);
                    this.Devmes.ScrollToCaret();
                    StartInventory.Enabled = true;
                    return;
                }
                // The clock and the table are reset only after the start command succeeds, so the
                // duration measures the actual run.
                total_time = Environment.TickCount;
                ClearTableData();
                StartInventory.Text = "Stop";
                m_bInventory = true;
                readTimer.Enabled = true;
            }
            StartInventory.Enabled = true;
        }
        #endregion
        #endregion
        //load success
        private void VelviVelBoxP51N_Demo_Tool_Load(object sender, EventArgs e)
        {
            //Initialize interface
            initForms();
            //Control enabled and disabled
            ControlsEnabled();
            //call back
            // The library keeps these callbacks in static fields; they are registered after the
            // combos and the port list are filled.
            Device.SetDelegate(ShowTagData, ShowErrorMsg);
        }
        //selected epc and set text to textbox
        private void DatalistView_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Copies the EPC column of the clicked row into the selected-tag box and remembers the
            // row, so ShowTagData keeps it selected as new reports arrive.
            if (DatalistView.SelectedItems.Count > 0)
            {

                ListViewItem item = this.DatalistView.SelectedItems[0];
                if (item != null)
                {
                    if (item.SubItems[1] != null && item.SubItems[1].Text != null)
                    {
                        this.txtSelectedTag.Text = item.SubItems[1].Text;
                        selectedIndex = DatalistView.SelectedItems[0].Index;
                    }
                }
            }
        }
        //choose hex data
        private void SelOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only hex digits and backspace; ToUpper means lowercase a to f is
            // accepted as well.
            string hex = "0123456789ABCDEF\b";
            if (hex.IndexOf(Char.ToUpper(e.KeyChar)) < 0)
                e.Handled = true;
        }
        //choose hex data
        private void ReadLenth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same hex filter for the length box, which the designer limits to four characters.
            string hex = "0123456789ABCDEF\b";
            if (hex.IndexOf(Char.ToUpper(e.KeyChar)) < 0)
                e.Handled = true;
        }
        //choose hex data
        private void text_off_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same hex filter for the start address, which is later parsed with base 16.
            string hex = "0123456789ABCDEF\b";
            if (hex.IndexOf(Char.ToUpper(e.KeyChar)) < 0)
                e.Handled = true;
        }

        //choose hex data
        private void txtEpc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same hex filter for the write data box; typed spaces and x are refused, so the
            // Replace calls in Write_Epc_Click act only on text that got in another way.
            string hex = "0123456789ABCDEF\b";
            if (hex.IndexOf(Char.ToUpper(e.KeyChar)) < 0)
                e.Handled = true;
        }
        //choose hex data
        private void ReadPassward_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same hex filter for the password box, limited to eight characters by the designer.
            string hex = "0123456789ABCDEF\b";
            if (hex.IndexOf(Char.ToUpper(e.KeyChar)) < 0)
                e.Handled = true;
        }
        /// <summary>
        /// Builds the lock request from two rows of check boxes. For each of Kill, Access, EPC, TID
        /// and USER, the left box is bit 2 and the right box is bit 1, as the "Mask(2/1)" label
        /// shows; the mask row and the action row are copied field for field into TagMask and
        /// TagAction.
        /// </summary>
        private void buttonLock_Click(object sender, EventArgs e)
        {
            uint nret = 0;
            string selectedEPC = this.txtSelectedTag.Text.Replace(" ", "").Replace("0x", "");
            byte[] epc = new byte[0];

            if (selectedEPC.Length % 2 != 0)
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Please input correct epc." + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                return;
            }
            epc = HexStringToByteArray(selectedEPC);

            AlroDex.VelviVel.TagMask mask = new AlroDex.VelviVel.TagMask
            {
                userMemoryBit1 = this.cbMaskUser1.Checked,
                userMemoryBit2 = this.cbMaskUser2.Checked,
                tidMemoryBit1 = this.cbMaskTID1.Checked,
                tidMemoryBit2 = this.cbMaskTID2.Checked,
                epcMemoryBit1 = this.cbMaskEPC1.Checked,
                epcMemoryBit2 = this.cbMaskEPC2.Checked,
                accessMemoryBit1 = this.cbMaskAccess1.Checked,
                accessMemoryBit2 = this.cbMaskAccess2.Checked,
                killPwdMemoryBit1 = this.cbMaskKill1.Checked,
                killPwdMemoryBit2 = this.cbMaskKill2.Checked
            };

            AlroDex.VelviVel.TagAction act = new AlroDex.VelviVel.TagAction
            {
                userMemoryBit1 = this.cbActionUser1.Checked,
                userMemoryBit2 = this.cbActionUser2.Checked,
                tidMemoryBit1 = this.cbActionTID1.Checked,
                tidMemoryBit2 = this.cbActionTID2.Checked,
                epcMemoryBit1 = this.cbActionEPC1.Checked,
                epcMemoryBit2 = this.cbActionEPC2.Checked,
                accessMemoryBit1 = this.cbActionAccess1.Checked,
                accessMemoryBit2 = this.cbActionAccess2.Checked,
                killPwdMemoryBit1 = this.cbActionKill1.Checked,
                killPwdMemoryBit2 = this.cbActionKill2.Checked
            };
            nret = Device.LockMemory(
            mask,   //select which is lock
            act,    //Select the action to be performed
            Convert.ToUInt32(this.ReadPassward.Text == "" ? "0" : this.ReadPassward.Text, 16),   //epc tag password
            epc);

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + (nret == 0 ? " Lock tag command sent successfully." : " Lock tag command sent failed.") + Environment.NewLine);
            this.Devmes.ScrollToCaret();
        }
        #region Custom functions

        /// <summary>
        /// Parameterless delegate used to wrap UI updates so they can be passed to Invoke.
        /// </summary>
        private delegate void ProcessDelegate();

        /// <summary>
        /// The hashtable and the rows are cleared together because the table stores row indexes.
        /// This also empties the Devmes log and resets the counters and all four statistics labels.
        /// </summary>
        private void ClearTableData()
        {
            mTagHashTable.Clear();
            DatalistView.Items.Clear();
            selectedIndex = 0;

            Devmes.Text = "";
            lblCount.Text = "0";

            singulationCount = 0;               
            lblTotalDuration.Text = "0";
            lblTotalSingulation.Text = "0";
            lblTotalUnique.Text = "0";
            lblSingulationRate.Text = "0";   
        }
        //Control enabled and disabled
        private void ControlsEnabled()
        {
            // The settings, tag operation and inventory areas follow isConnected, while the
            // connection inputs take the opposite state.
            gbRegion.Enabled =  isConnected;
            InventorySet.Enabled =  isConnected;
            gbSetGet.Enabled =  isConnected;
            tabControl2.Enabled =  isConnected;

            SelectTag.Enabled =  isConnected;
            groupBox4.Enabled =  isConnected;
            LockTag.Enabled =  isConnected;

            Connect.Enabled = !isConnected;
            // Each disconnect button is enabled only for the link type in use; after a disconnect
            // connType keeps its old value, but isConnected being false disables both buttons.
            btnVcpDisConn.Enabled =  isConnected && connType == "VCP";
            button5.Enabled = !isConnected;
            btnTCPDisconn.Enabled =  isConnected && connType == "TCP";

            ComPort.Enabled = !isConnected;
            Scan.Enabled = !isConnected;
            txtBaudRate.Enabled = !isConnected;
            TcpPort.Enabled = !isConnected;
            cmbTCPIPAddr.Enabled = !isConnected;
            textBox4.Enabled = !isConnected;
            btnSearch.Enabled = !isConnected;


            gbType.Enabled = isConnected;
        }
        /// <summary>
        /// Each combo is bound to the SDK's list for its enum. The set and get handlers convert
        /// between SelectedIndex and enum value, so each list's order must follow the enum values;
        /// the Mode list, whose values have gaps, goes by SelectedValue instead.
        /// </summary>
        private void SetComboList()
        {
            
            // DisplayMember and ValueMember name the properties of the entries returned by
            // getComboxList, and position 0 is selected, so each setter has a value even before
            // any read-back.
            this.cmbTarget.DataSource = Device.getComboxList(typeof(TargetType));
            this.cmbTarget.DisplayMember = "name";
            this.cmbTarget.ValueMember = "value";
            this.cmbTarget.SelectedIndex = 0;

            this.cmbAction.DataSource = Device.getComboxList(typeof(ActionType));
            this.cmbAction.DisplayMember = "name";
            this.cmbAction.ValueMember = "value";
            this.cmbAction.SelectedIndex = 0;

           
            this.cmbMode.DataSource = Device.getComboxList(typeof(RfMode));
            this.cmbMode.DisplayMember = "name";
            this.cmbMode.ValueMember = "value";
            this.cmbMode.SelectedIndex = 0;

            this.cmbSessioin.DataSource = Device.getComboxList(typeof(SessionType));
            this.cmbSessioin.DisplayMember = "name";
            this.cmbSessioin.ValueMember = "value";
            this.cmbSessioin.SelectedIndex = 0;

            this.cmbSearch.DataSource = Device.getComboxList(typeof(SearchMode));
            this.cmbSearch.DisplayMember = "name";
            this.cmbSearch.ValueMember = "value";
            this.cmbSearch.SelectedIndex = 0;

        }

        //stop Inventory
        private void StopInventory()
        {
            // Shared by both disconnect handlers and by form closing. The timer is stopped before
            // the stop command is sent, and the stop command is sent only if an inventory is
            // running.
            this.StartInventory.Enabled = false;                                                       //start and stop button enabled & disabled
            this.readTimer.Enabled = false;                                                             //stop timer

            if (this.m_bInventory)
            {
                // The stop result is not checked, and the local state is always set to stopped.
                //停止盘点
                Device.StopInventory();

            }
            this.m_bInventory = false;
            this.StartInventory.Text = "Start";
            this.StartInventory.Enabled = true;
        }

        // vcp Get Port List
        public static String[] GetPortList()
        {
            // Thin wrapper over SerialPort.GetPortNames, used when the form loads.
            return SerialPort.GetPortNames();
        }

        // Set dataset
        private void SetReaderTagDataList(AlroDex.VelviVel.InventoryResult tagcallbackdata)
        {
            // Runs on the UI thread through ShowTagData, and every call counts as one singulation,
            // even when both EPC and TID are null and no row changes. The EPC is the key; the TID
            // is used only when the EPC is null.
            singulationCount++;

            string epc = tagcallbackdata.tagdata.epc;
            string tid = tagcallbackdata.tagdata.tid;

            if (epc != null)
            {
                if (!mTagHashTable.ContainsKey(epc))
                {
                    // The stored index is the row count before the add, which equals the new row's
                    // index. For the first tag this stores 0 and the row shows Index "1" and Count
                    // "1".
                    mTagHashTable.Add(epc, this.DatalistView.Items.Count);
                    ListViewItem lti = new ListViewItem();
                    lti.Text = (this.DatalistView.Items.Count + 1).ToString();
                    lti.SubItems.Add(tagcallbackdata.tagdata.epc);
                    lti.SubItems.Add(tagcallbackdata.tagdata.tid);
                    lti.SubItems.Add(tagcallbackdata.rssi);
                    lti.SubItems.Add(tagcallbackdata.tagdata.data);
                    lti.SubItems.Add(tagcallbackdata.antenna);
                    lti.SubItems.Add("1");
                    this.DatalistView.Items.Add(lti);
                }
                else
                {
                    // For a repeated key, the RSSI, Data and Antenna cells (sub-items 3 to 5,
                    // matching the designer's column order) are overwritten and Count is
                    // incremented, so a second report of the same EPC turns "1" into "2". The TID
                    // cell is left as first seen.
                    int j = (int)mTagHashTable[epc];
                    ListViewItem lvi = this.DatalistView.Items[j];
                    lvi.SubItems[3].Text = tagcallbackdata.rssi;
                    lvi.SubItems[4].Text = tagcallbackdata.tagdata.data;
                    lvi.SubItems[5].Text = tagcallbackdata.antenna;
                    lvi.SubItems[6].Text = (Convert.ToInt32(lvi.SubItems[6].Text) + 1).ToString();

                }
            }
            //if tag epc is none and has tid
            if (epc == null && tid != null)
            {
                // Same insert-or-update logic, keyed by TID for tags reported without an EPC.
                if (!mTagHashTable.ContainsKey(tid))
                {
                    mTagHashTable.Add(tid, this.DatalistView.Items.Count);
                    ListViewItem lti = new ListViewItem();
                    lti.Text = (this.DatalistView.Items.Count + 1).ToString();
                    lti.SubItems.Add(tagcallbackdata.tagdata.epc);
                    lti.SubItems.Add(tagcallbackdata.tagdata.tid);
                    lti.SubItems.Add(tagcallbackdata.rssi);
                    lti.SubItems.Add(tagcallbackdata.tagdata.data);
                    lti.SubItems.Add(tagcallbackdata.antenna);
                    lti.SubItems.Add("1");
                    this.DatalistView.Items.Add(lti);
                }
                else
                {
                    int j = (int)mTagHashTable[tid];
                    ListViewItem lvi = this.DatalistView.Items[j];
                    lvi.SubItems[3].Text = tagcallbackdata.rssi;
                    lvi.SubItems[4].Text = tagcallbackdata.tagdata.data;
                    lvi.SubItems[5].Text = tagcallbackdata.antenna;
                    lvi.SubItems[6].Text = (Convert.ToInt32(lvi.SubItems[6].Text) + 1).ToString();
                }
            }
            // Total Unique is the row count, so a tag keyed by EPC and a tag keyed by TID each add
            // one.
            lblTotalSingulation.Text = singulationCount.ToString();
            lblTotalUnique.Text = DatalistView.Items.Count.ToString();
        }
        //show tag data
        private void ShowTagData(AlroDex.VelviVel.InventoryResult rdtag)
        {
            // Invoke blocks the library's caller until the row is updated. Rows are never removed
            // between clears, so selectedIndex (0 after a clear) is always a valid row once the
            // list has any. Selecting row 0 after the first report fires SelectedIndexChanged,
            // which copies that tag's EPC into the selected-tag box.
            ProcessDelegate onProcessDelegate = delegate
            {
                SetReaderTagDataList(rdtag);
                if (DatalistView.Items.Count > 0)
                {
                    DatalistView.Items[selectedIndex].Selected = true;
                    DatalistView.Items[selectedIndex].EnsureVisible();
                }
                lblCount.Text = DatalistView.Items.Count.ToString();
            };
            this.Invoke(onProcessDelegate);
        }

        //show error
        private void ShowErrorMsg(uint error)
        {
            // Error callback from the library; it is marshalled onto the UI thread the same way as
            // tag reports before logging.
            ProcessDelegate onProcessDelegate = delegate
            {
                ShowErrorMessage(error);
            };
            this.Invoke(onProcessDelegate);
        }
        //show err message
        private void ShowErrorMessage(uint error)
        {
            // Codes defined in ipj_error are shown in lowercase hex with their name, so 26 appears
            // as "0x1a:" followed by the name. Other codes are logged without the number.
            if (Enum.IsDefined(typeof(ipj_error), Convert.ToInt32(error)))
            {
                // Enum.Parse receives the code as a decimal string, which it accepts as the
                // numeric value of the enum member.
                string showMsg = Enum.Parse(typeof(ipj_error), Convert.ToString(error)).ToString();
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " 0x" + Convert.ToString(error, 16) + ":" + showMsg + Environment.NewLine);
            }
            else
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Unkown error." + Environment.NewLine);
            }
            this.Devmes.ScrollToCaret();
        }


        #endregion
        //Set Ip,Subnet,Gateway and Dns
        private void SetStaticIP_Btn_Click(object sender, EventArgs e)
        {
            // Unlike the uint status codes used elsewhere, this call returns a bool. The four
            // boxes are passed as typed, with no format check here.
            if (Device.SetStaticIP(StaticIP_Text.Text, SubnetMask_Text.Text, Gateway_Text.Text, Dns_Text.Text))
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Set static ip success" + Environment.NewLine);
            }
            else
            {
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "Set static ip error" + Environment.NewLine);
            }
        }

        /// <summary>
        /// Wired to the region group's Enter event in the designer; it does nothing.
        /// </summary>
        private void gbRegion_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Firmware-only read for the Get Fim button. Unlike GetFirm, it leaves getFirmErr
        /// untouched and logs only failures, including their status code.
        /// </summary>
        private void bt_Getfim_Click(object sender, EventArgs e)
        {
            string firmware = "";
            uint nret = 0;


            nret = Device.GetFirmwareVersion(ref firmware);

            if (nret == 0)
            {
                this.txtFirm.Text = firmware;
            }
            else
            {

                string showField = (DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Get firm command sent failed." + "(" + nret + ")");
                Devmes.AppendText(showField + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }

        }

        /// <summary>
        /// The log line is written before the call, and the version string is shown whatever the
        /// library returns.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            string sdkversion = "";

            Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Get SDK Version " + Environment.NewLine);

            Device.GetSdkVersion(ref sdkversion);
            this.tx_sdkversion.Text = sdkversion;
        }

        /// <summary>
        /// Runs at the Windows Forms timer's default 100 ms interval, since the designer sets none.
        /// For example, 250 reports over 5000 ms gives 250 × 1000 / 5000 = 50.0 tags per second.
        /// The float division gives infinity or NaN instead of throwing when the duration is 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int duration = Environment.TickCount - total_time;
            lblTotalDuration.Text = duration.ToString();
            lblSingulationRate.Text = ((singulationCount * 1000.0f) / duration).ToString("F01");
        }

        private void btnRetrieveallkeys_click(object sender, EventArgs e)
        {
            // On success, writes a timestamp line followed by one line per key; a null key
            // produces an empty line through the ?. operator.
            System.Collections.ArrayList keylist = new System.Collections.ArrayList();
            uint nret = Device.GetAllKeys(ref keylist);
            if (nret != 0)
            {
                string showField = (DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Retrieve all keys command sent failed." + "(" + nret + ")");
                Devmes.AppendText(showField + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }
            else
            {         
                Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine);

                foreach(object key in keylist)
                {
                    Devmes.AppendText(key?.ToString() + Environment.NewLine);
                }
            }

        }

        private void btnSetupCustomRegion_click(object sender, EventArgs e)
        {
            // Each of the four boxes must parse as a decimal uint before range checks run; any
            // failure logs the sample format and sends nothing.
            uint nVal1 = 0;
            uint nVal2 = 0;
            uint nVal3 = 0;
            uint nVal4 = 0;

            bool bBolParam1 = uint.TryParse(this.txtCustomRegion1.Text, out nVal1);
            bool bBolParam2 = uint.TryParse(this.txtCustomRegion2.Text, out nVal2);
            bool bBolParam3 = uint.TryParse(this.txtCustomRegion3.Text, out nVal3);
            bool bBolParam4 = uint.TryParse(this.txtCustomRegion4.Text, out nVal4);

            if (!bBolParam1 || !bBolParam2 || !bBolParam3 || !bBolParam4)
            {
                string showField = (DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Set Antenna Sequence parameter is incorrect.(Sample:1,2,3,4)");
                Devmes.AppendText(showField + Environment.NewLine);
                this.Devmes.ScrollToCaret();
                return;
            }

            uint[] antSeq = new uint[]
            {
                nVal1,
                nVal2,
                nVal3,
                nVal4
            };

            System.Collections.ArrayList lsRange1to4 = new System.Collections.ArrayList();

            // Each value must lie in 1 to 4 and not repeat an earlier one, so only orderings of 1,
            // 2, 3, 4 reach the library. For example, 2,1,4,3 passes, while 1,1,3,4 is rejected at
            // the second value.
            for (int nCount = 0; nCount < antSeq.Length; nCount++)
            {
                // ArrayList.Contains compares the boxed uint values with Equals, so a repeated
                // number is found even though each value is boxed separately.
                if (antSeq[nCount] > 4 || antSeq[nCount] < 1 || lsRange1to4.Contains(antSeq[nCount]))
                {
                    string showField = (DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Set Antenna Sequence parameter is incorrect.(Sample:1,2,3,4)");
                    Devmes.AppendText(showField + Environment.NewLine);
                    this.Devmes.ScrollToCaret();
                    return;
                }

                lsRange1to4.Add(antSeq[nCount]);
            }

            uint nret = Device.SetupCustomRegion(antSeq);
            if (nret != 0)
            {
                string showField = (DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Set antenna sequence command sent failed." + "(" + nret + ")");
                Devmes.AppendText(showField + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }
            else
            {
                string showField = (DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Set antenna sequence command sent successfully.");
                Devmes.AppendText(showField + Environment.NewLine);
                this.Devmes.ScrollToCaret();
            }
        }

        private void AlroDex_Demo_Tool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running inventory is stopped first, as the DisConnect handlers do, so its report
            // thread ends with the window. Disconnects only when a connection was made.
            if (m_bInventory)
            {
                StopInventory();
            }
            if (isConnected)
            {
                Device.Disconnect();
            }
        }

        private void btnCsvOut_Click(object sender, EventArgs e)
        {
            // With no rows there is nothing to export, so no dialog is shown.
            if (DatalistView.Items.Count == 0)
                return;

            // The suggested name is a timestamp down to milliseconds in the yyyyMMddHHmmssfff
            // pattern, plus ".csv".
            string loadfileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";

            // The worker thread immediately hands the export back to the UI thread in ExportCSV,
            // so the dialog and the list are accessed only from the UI thread.
            Thread th = new Thread(ExportCSV);
            th.Start(loadfileName);
        }

        private void ExportCSV(object strFileName)
        {
            // Invoke runs the whole export on the UI thread while the worker thread waits for it
            // to finish.
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    // If the CsvDefaultPath setting is missing, initialPath is null and
                    // Directory.Exists returns false, so the export stops with the folder message;
                    // a configured folder must exist before any dialog appears.
                    String initialPath = System.Configuration.ConfigurationManager.AppSettings["CsvDefaultPath"];

                    if (!Directory.Exists(initialPath))
                    {
                        MessageBox.Show(initialPath + "folder does not exists.");
                        return;
                    }

                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.RestoreDirectory = true;
                    sfd.Filter = "csv(*.csv)|*.csv|all(*.*)|*.*";
                    sfd.FileName = strFileName.ToString();
                    if (initialPath != "")
                        sfd.InitialDirectory = initialPath;    
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        FileStream file = new FileStream(sfd.FileName, FileMode.Create);
                        // Encoding.Default writes with the system's default code page.
                        StreamWriter stream = new StreamWriter(file, System.Text.Encoding.Default);
                        //set file title
                        for (int i = 0; i < DatalistView.Columns.Count; i++)
                        {
                            // The header row is the column titles in display order (Index, EPC,
                            // TID, RSSI, Data, Antenna Port, Count), which lines up with the
                            // sub-items written for each row.
                            stream.Write(DatalistView.Columns[i].Text);
                            if (DatalistView.Columns.Count - 1 > i)
                                stream.Write(",");
                        }
                        stream.Write(System.Environment.NewLine);
                        // write file content
                        for (int i = 0; i < DatalistView.Items.Count; i++)
                        {
                            for (int j = 0; j < DatalistView.Items[i].SubItems.Count; j++)
                            {
                                // Cells are written as their text joined by commas, one row per
                                // line, with no separator after the last cell.
                                stream.Write(DatalistView.Items[i].SubItems[j].Text);
                                if (DatalistView.Items[i].SubItems.Count - 1 > j)
                                    stream.Write(",");
                            }
                            stream.Write(System.Environment.NewLine);
                        }
                        stream.Flush();
                        stream.Close();
                        Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Export csv file successed." + System.Environment.NewLine);
                        this.Devmes.ScrollToCaret();
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from the dialog or the file writing is caught here and
                    // appended to the log with its message.
                    Devmes.AppendText(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " Export csv file failed." + ex.Message + System.Environment.NewLine);
                    this.Devmes.ScrollToCaret();
                }
            }));
        }
    }
}
