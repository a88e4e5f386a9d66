/*
 * Public entry point for the reader: it opens a serial (VCP) or TCP link, runs inventory and
 * single-tag access through the static ipj_* functions, and configures region, antennas, power, RF
 * mode, session and search mode. Every method returns an ipj_error code cast to uint. Settings
 * that go through the setters are mirrored into an XML settings file in the working directory, and
 * each connect replays that file onto the reader. Read, write, lock and kill share one sequence:
 * enable the tag operation, stop after one tag, load parameters and password, select the tag by
 * EPC, perform the access, then reset those keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections;
using System.Xml.Linq;
using System.Net.Sockets;
using System.IO.Ports;
using System.Net;
using System.IO;


namespace AlroDex
{
    /// <summary>
    /// Each instance has its own port, handler and thread, but the inventory flags live statically
    /// in ImpinjHandler and the callbacks in Report, so two VelviVel instances share inventory
    /// state and callbacks.
    /// </summary>
    public class VelviVel
    {
        /// <summary>
        /// the inventory result of returning to called by user
        /// </summary>
        /// <param name="rssi">The rssi value.</param>
        /// <param name="pc">The PC value.</param>
        /// <param name="epc">The EPC VALUE.</param>
        /// <param name="tid">The TID VALUE.</param>
        /// <param name="userdata">The data VALUE.</param>
        /// <param name="channel">The channel VALUE.</param>
        /// <param name="phase">The phase VALUE.</param>
        /// <param name="antenna">The antenna VALUE.</param>
        public struct InventoryResult
        {
            public string rssi;
            public string channel;
            public string phase;
            public string antenna;
            public TagData tagdata;
        }

        /// <summary>
        /// the struct of Tag.
        /// </summary>
        /// <param name="pc">The PC value.</param>
        /// <param name="epc">The EPC value.</param>
        /// <param name="tid">The TID value.</param>
        /// <param name="data">The DATA value.</param>
        public struct TagData
        {
            public string pc;
            public string epc;
            public string tid;
            public string data;
        }

        /// <summary>
        /// Define the parameters of Tag's EPC.
        /// </summary>
        public struct TagMask
        {
            /// <summary>
            /// Two bits per memory area; LockMemory places these ten in bits 10 to 19 of the lock
            /// payload, userMemoryBit1 lowest at 0x400 and killPwdMemoryBit2 highest at 0x80000.
            /// </summary>
            public bool userMemoryBit1;
            public bool userMemoryBit2;
            public bool tidMemoryBit1;
            public bool tidMemoryBit2;
            public bool epcMemoryBit1;
            public bool epcMemoryBit2;
            public bool accessMemoryBit1;
            public bool accessMemoryBit2;
            public bool killPwdMemoryBit1;
            public bool killPwdMemoryBit2;
        }

        /// <summary>
        /// Define the parameters of Tag's action.
        /// </summary>
        public struct TagAction
        {
            /// <summary>
            /// LockMemory places these ten in bits 0 to 9 of the lock payload, in the same field
            /// order as TagMask: userMemoryBit1 at 0x1 up to killPwdMemoryBit2 at 0x200.
            /// </summary>
            public bool userMemoryBit1;
            public bool userMemoryBit2;
            public bool tidMemoryBit1;
            public bool tidMemoryBit2;
            public bool epcMemoryBit1;
            public bool epcMemoryBit2;
            public bool accessMemoryBit1;
            public bool accessMemoryBit2;
            public bool killPwdMemoryBit1;
            public bool killPwdMemoryBit2;
        }

        /// <summary>
        ///  Define the parameters of device
        /// </summary>
        public struct DeviceInformation
        {
            /// <summary>
            /// Field order matches the array returned by PortUDP.Getinformation, except that there
            /// gateway comes before subnet.
            /// </summary>
            public string macAddress;
            public string version;
            public string status;         
            public string ipAddress;
            public string subnetMask;
            public string gateWay;
            public string dns;
            /// <summary>
            /// PortUDP.setRemoteDevice compares this with "0": "0" means static addressing, and any
            /// other text is sent as the IM value.
            /// </summary>
            public string dhcp;
            public string password;
        }

        /// <summary>
        /// Gets an error code; SetDelegate stores it in Report.callbackerrorcode.
        /// </summary>
        public delegate void CallBackErrorCode(uint error);


        /// <summary>
        /// Gets one tag report; SetDelegate stores it in Report.callbackreadtagdata.
        /// </summary>
        public delegate void CallBackReadTagData(InventoryResult tagCallBackData);

        /// <summary>
        /// Defined private variables
        /// </summary>
        private Report report = new Report();
        private PortHandler port = new PortHandler();
        /// <summary>
        /// The instance whose VelviVelProcessTagReports runs on the inventory thread and whose
        /// VelviVelPerformAccess and VelviVelClearSelectMask serve the tag accesses; every other
        /// reader call here is static on ImpinjHandler.
        /// </summary>
        private ImpinjHandler ipj = new ImpinjHandler();
        private Tools tool = new Tools();

        /// <summary>
        /// Set only when a connect completes its setup and cleared only when Disconnect succeeds;
        /// Disconnect uses it to skip all reader calls when nothing is connected.
        /// </summary>
        private volatile bool m_bConnected=false;
        /// <summary>
        /// Runs ipj.VelviVelProcessTagReports. A Thread object can be started only once, so each
        /// inventory needs a new one.
        /// </summary>
        private Thread m_threadInventory = null;


        /// <summary>
        /// Connect reader with vcp port
        /// </summary>
        /// <param name="comPort"></param>
        /// <returns></returns>
        public uint ConnectWithVCP(string comPort) {
            // A name is rejected only when it lacks "COM" and is also shorter than four characters
            // or has non-numeric text from index 4 on. So "COM3" passes on the first test alone,
            // "3" is rejected, and "abcd5" passes because "5" parses as a number.
            if (!comPort.Contains("COM")&& (comPort.Length < 4 || !tool.IsNumberic(comPort.Substring(4)))) {
                return (uint)AlroDex.ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            // Runs before the port is touched, so it happens even when the connect then fails.
            report.ReportInitialize(); 
            // initialize port
            if (!port.PortVcp_Initialize(comPort)) {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            // VCP initialize
            ipj_error = ImpinjHandler.ipj_util_setup(comPort);
            // The serial port is opened by PortVcp_Initialize first and the same name then goes to
            // ipj_util_setup; a setup error is returned as is and m_bConnected stays false.
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS) {
                return (uint)ipj_error;
            }
            m_bConnected = true;
            // Runs only after m_bConnected is set: on the first connect it writes a default file
            // with four antenna entries, otherwise it replays the saved file through the setters,
            // each of which talks to the reader.
            CreateXmlFile();


            return (uint)ipj_error;
        }

        /// <summary>
        /// Connect reader with tcp port
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="tcpPort"></param>
        /// <returns></returns>
        public uint ConnectWithTCP(string ipAddress,string tcpPort) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            report.ReportInitialize();
            // The joined "host:port" string is what PortTcp_Initialize and ipj_util_setup receive;
            // splitting it again checks each half. An IPv6 address contains colons, so ipSplit[0]
            // would be only its first group and the check would fail.
            string vIpAddress = ipAddress + ":" + tcpPort;
            IPAddress ip;
            string[] ipSplit = vIpAddress.Split(':');
            // IsNumberic uses double.TryParse, so port text such as "23.5" also passes this check.
            if (!IPAddress.TryParse(ipSplit[0], out ip) || !tool.IsNumberic(ipSplit[1]))
            {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            // initialize port
            if (!port.PortTcp_Initialize(vIpAddress))
            {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error = ImpinjHandler.ipj_util_setup(vIpAddress);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // Same finish as ConnectWithVCP: the flag is set, then the settings file is created or
            // replayed.
            m_bConnected = true;
            CreateXmlFile();
            return (uint)ipj_error;
        }

        /// <summary>
        /// Disconnect with the reader
        /// </summary>
        /// <returns></returns>
        public uint Disconnect() {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;

            // Calling Disconnect when not connected does nothing and reports success.
            if (!m_bConnected) {
                return (uint)ipj_error.E_IPJ_ERROR_SUCCESS;
            }
            // The warm reset's result is ignored; only the disconnect and deinitialize results can
            // end the sequence early, and if either fails m_bConnected stays true, so a later
            // Disconnect runs the whole sequence again.
            ImpinjHandler.ipj_reset((uint)Types.ResetType.WARM_RESET);
            ipj_error = ImpinjHandler.ipj_disconnect();
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_deinitialize_iri_device();
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            m_bConnected = false;
            return (uint)ipj_error;

        }

        /// <summary>
        /// Begin to search tag
        /// </summary>
        /// <param name="epc">Whether report epc</param>
        /// <param name="tid">Whether report tid</param>
        /// <param name="pc">Whether report pc</param>
        /// <param name="rssi">Whether report rssi</param>
        /// <param name="phase">Whether report phase</param>
        /// <param name="channel">Whether report channel</param>
        /// <param name="antenna">Whether report antenna</param>
        /// <returns></returns>
        public uint StartInventory(bool epc, bool tid, bool pc, bool rssi, bool phase, bool channel,bool antenna)
        {
            // Bit mask assembled from the seven flags with the ReportTags values and sent as
            // E_IPJ_KEY_REPORT_CONTROL_TAG; with every flag false it stays 0.
            uint reportTags = 0;  //报告的标签是什么类型
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            // A second start while ImpinjHandler.m_bInventory is set is refused; StopInventory
            // clears the flag only after the reader has stopped.
            if(ImpinjHandler.m_bInventory==true)
            {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            // A thread left from an earlier inventory is aborted and the reader's inventory
            // stopped before anything new is configured; the stop result is not checked.
            if(m_threadInventory!=null)
            {
                m_threadInventory.Abort();
                m_threadInventory = null;
                ImpinjHandler.ipj_stop((uint)ipj_rflink_triggered_tag_operations.E_IPJ_RFLINK_TAG_OPERATION_INVENTORY);
            }
          
            // The result of this start is overwritten below; the thread then sleeps 100 ms before
            // the first configuration call.
            ipj_error = ImpinjHandler.ipj_start((uint)ipj_rflink_triggered_tag_operations.E_IPJ_RFLINK_TAG_OPERATION_ACCESS);
            //延时100ms
            Thread.Sleep(100);
            if (epc)
            {
                reportTags |= (uint)ReportTags.REPORT_TAGS_EPC;
            }
            if (tid)
            {
                reportTags |= (uint)ReportTags.REPORT_TAGS_TID;
            }
            if (pc)
            {
                reportTags |= (uint)ReportTags.REPORT_TAGS_PC;
            }
            if (rssi)
            {
                reportTags |= (uint)ReportTags.REPORT_TAGS_RSSI;
            }
            if (phase)
            {
                reportTags |= (uint)ReportTags.REPORT_TAGS_PHASE;
            }
            if (channel)
            {
                reportTags |= (uint)ReportTags.REPORT_TAGS_CHANNEL;
            }
            if (antenna)
            {
                reportTags |= (uint)ReportTags.REPORT_TAGS_ANTENNA;
            }
            // Fast ID is switched on exactly when TID reporting is asked for and off otherwise, so
            // the previous inventory's setting never carries over.
            if (tid)
            {
                ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_FAST_ID_ENABLE, 1);
                if(ipj_error!=ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    // Retry pattern used across this class: after a failure, up to three more
                    // tries 300 ms apart, so a call gives up after four attempts and about 900 ms
                    // of sleeping, returning the last error.
                    for(int i=0; i<3; i++)
                    {
                        Thread.Sleep(300);
                      ipj_error=  ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_FAST_ID_ENABLE, 1);
                        if (ipj_error == ipj_error.E_IPJ_ERROR_SUCCESS)
                        {
                            break;
                        }
                    }
                    if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                    {
                        return (uint)ipj_error;
                    }
                }
            }
            else
            {
                ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_FAST_ID_ENABLE, 0);
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        Thread.Sleep(300);
                        ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_FAST_ID_ENABLE, 0);
                        if (ipj_error == ipj_error.E_IPJ_ERROR_SUCCESS)
                        {
                            break;
                        }
                    }
                    if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                    {
                        return (uint)ipj_error;
                    }
                }
            }
            // For example epc and rssi true with the rest false sends REPORT_TAGS_EPC |
            // REPORT_TAGS_RSSI.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REPORT_CONTROL_TAG, reportTags);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                for (int i = 0; i < 3; i++)
                {
                    Thread.Sleep(300);
                    ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REPORT_CONTROL_TAG, reportTags);
                    if (ipj_error == ipj_error.E_IPJ_ERROR_SUCCESS)
                    {
                        break;
                    }
                }
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            // Inventory starts only after fast ID and the report mask were accepted, and an error
            // at either step returns before this start.
            ipj_error = ImpinjHandler.ipj_start((uint)ipj_rflink_triggered_tag_operations.E_IPJ_RFLINK_TAG_OPERATION_INVENTORY);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                for (int i = 0; i < 3; i++)
                {
                    Thread.Sleep(300);
                    ipj_error = ImpinjHandler.ipj_start((uint)ipj_rflink_triggered_tag_operations.E_IPJ_RFLINK_TAG_OPERATION_INVENTORY);
                    if (ipj_error == ipj_error.E_IPJ_ERROR_SUCCESS)
                    {
                        break;
                    }
                }
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            // Every path above leaves m_threadInventory null, so each start creates a new thread;
            // a new Thread is a foreground thread by default and keeps the process alive until it
            // ends or is aborted.
            if (m_threadInventory == null)
            {
                m_threadInventory = new Thread(new ThreadStart(ipj.VelviVelProcessTagReports));
            }
            m_threadInventory.Start();
            return (uint)ipj_error;
        }

        /// <summary>
        /// Stop the inventory on going
        /// </summary>
        /// <returns></returns>
        public uint StopInventory()
        {
            // Stopping when no inventory runs returns INVALID_INPUT rather than success.
            if(ImpinjHandler.m_bInventory==false)
            {
                return (uint)AlroDex.ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            // Inventory_Stop is set first; after 100 ms the thread is aborted whether or not
            // VelviVelProcessTagReports has returned.
            ImpinjHandler.Inventory_Stop = true;
             Thread.Sleep(100);
            if (m_threadInventory != null)
            {
                m_threadInventory.Abort();
                m_threadInventory = null;
            }
                // The reader-side stop uses the same four-attempt retry as the start.
                ipj_error ipj_error = ImpinjHandler.ipj_stop((uint)ipj_rflink_triggered_tag_operations.E_IPJ_RFLINK_TAG_OPERATION_INVENTORY);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                for (int i = 0; i < 3; i++)
                {
                    Thread.Sleep(300);
                    ipj_error = ImpinjHandler.ipj_stop((uint)ipj_rflink_triggered_tag_operations.E_IPJ_RFLINK_TAG_OPERATION_INVENTORY);
                    if (ipj_error == ipj_error.E_IPJ_ERROR_SUCCESS)
                    {
                        break;
                    }
                }
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            // The select mask is cleared and m_bInventory reset only after a successful stop; if
            // the stop fails, m_bInventory stays true, so StartInventory keeps refusing and
            // StopInventory can be called again.
            ipj.VelviVelClearSelectMask();
            ImpinjHandler.m_bInventory = false;

            return (uint)ipj_error;
        }

        /// <summary>
        /// Write data to the tag
        /// </summary>
        /// <param name="memBank">选择操作Bank</param>
        /// <param name="startAddressWord">数据的开始地址</param>
        /// <param name="accessPassword">Access Password，数据类型uint</param>
        /// <param name="writeData">写入的数据，每两个字节为一个字</param>
        /// <param name="epcData">写入的epc的地址</param>
        /// <returns></returns>
        public uint WriteMemory(Types.MemBankType memBank, uint startAddressWord, uint accessPassword, byte[] writeData, byte[] epcData) {

            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;

            // Accepted sizes: writeData of 2 to 65 bytes, i.e. 1 to 32 words, with an odd last
            // byte dropped by the division; epcData must be non-empty and hold at most 32 whole
            // words.
            if (startAddressWord < 0 || epcData.Length==0 ||writeData.Length / 2 > 32 || writeData.Length / 2 <= 0|| epcData.Length / 2 > 32)
            {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            // Setup order: enable the tag operation, autostop after one tag, choose write, then
            // bank, start word, word count, block-write override and optional password. Each step
            // returns at its first failure without undoing the earlier ones.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION, (uint)ipj_tag_operations.E_IPJ_TAG_OPERATION_WRITE_DATA);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_WRITE_MEM_BANK, (uint)memBank);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_WRITE_WORD_POINTER, startAddressWord);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_WRITE_WORD_COUNT, (uint)(writeData.Length / 2));
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_BLOCK_WRITE_OVERRIDE, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // A password of 0 is not sent, so the key keeps its current value; every successful
            // access sets it back to 0 at the end.
            if (accessPassword > 0)
            {
                ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, accessPassword);
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            for (int i = 0; i < writeData.Length / 2; i++)
            {
                // Each word is big-endian: bytes 0x12, 0x34 become 0x1234 and are stored at value
                // index i of E_IPJ_KEY_WRITE_DATA.
                uint tempdata=(uint)writeData[i*2] <<8 | writeData[i*2+1];
                ipj_error = ImpinjHandler.ipj_set(ipj_key.E_IPJ_KEY_WRITE_DATA,0, (uint)(i), tempdata);
                
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
             // The target is picked by matching epcData against the EPC bank from word 2; in EPC
             // Gen2 memory the CRC and PC words come first and the EPC starts at word 2, which
             // SetSelectMask turns into bit 32.
             ipj_error = (ipj_error)SetSelectMask(Types.MemBankType.MEM_EPC, Types.TargetType.SL_FLAG, Types.ActionType.ACTION_ASLINVA_DSLINVB, 2, epcData);

            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
                return (uint)ipj_error;
            }
            // On failure EndFailedAccess takes operation, password, autostop and mask back off
            // before the access error is returned.
            ipj_error = (ipj_error)ipj.VelviVelPerformAccess();
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                EndFailedAccess(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD);
                return (uint)ipj_error;
            }
            // The success path resets the same keys as EndFailedAccess, but checks each result;
            // the bank, pointer, count and data keys stay as written.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // The result of clearing the mask becomes the method's result.
            ipj_error = (ipj_error)ipj.VelviVelClearSelectMask();



            return (uint)ipj_error;
        }

        /// <summary>
        /// Read data from the tag
        /// </summary>
        /// <param name="memBank">选择操作Bank</param>
        /// <param name="startAddressWord">数据的开始地址</param>
        /// <param name="lengthWord">数据的长度</param>
        /// <param name="accessPassword">Access Password，数据类型uint</param>
        /// <param name="epcData">写入的epc的地址</param>
        /// <returns></returns>
        public uint ReadMemory(Types.MemBankType memBank, uint startAddressWord, uint lengthWord, uint accessPassword, byte[] epcData) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;

            // lengthWord may be 0 to 32 words; epcData must hold 1 to 32 whole words, i.e. 2 to 65
            // bytes.
            if (startAddressWord < 0 || lengthWord < 0 || lengthWord > 32 || epcData.Length / 2 <= 0 || epcData.Length / 2 > 32)
            {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION, (uint)ipj_tag_operations.E_IPJ_TAG_OPERATION_READ_DATA);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // The MemBankType value goes to the reader unchanged: reserved 0, EPC 1, TID 2, user
            // 3.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_READ_MEM_BANK, (uint)memBank);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_READ_WORD_POINTER, startAddressWord);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_READ_WORD_COUNT, lengthWord);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            if (accessPassword > 0)
            {
                ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, accessPassword);
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            ipj_error = (ipj_error)SetSelectMask(Types.MemBankType.MEM_EPC, Types.TargetType.SL_FLAG, Types.ActionType.ACTION_ASLINVA_DSLINVB, 2, epcData);

            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // The words read are not handed back by this method; it returns only the error code.
            ipj_error = (ipj_error)ipj.VelviVelPerformAccess();
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                EndFailedAccess(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD);
                return (uint)ipj_error;
            }          
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = (ipj_error)ipj.VelviVelClearSelectMask();
            
            return (uint)ipj_error;
        }

        /// <summary>
        /// Set the select mask
        /// </summary>
        /// <param name="memBank">memory bank</param>
        /// <param name="target">Select session reader will process</param>
        /// <param name="action">Action based on SL and session flag match</param>
        /// <param name="startAddressWord">The starting address of the valid bits, expressed in WORD</param>
        /// <param name="selectMask">Specifies from which EPC to match the Select mask in "selectMask" byte stream</param>
        /// <returns></returns>
        public uint SetSelectMask(Types.MemBankType memBank, Types.TargetType target, Types.ActionType action, uint startAddressWord,byte[] selectMask) {
            Console.WriteLine();
            // Converted from words to bits before anything else: word 2 becomes bit 32.
            startAddressWord *= 16;
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;

            // selectMask must be 1 to 33 bytes, since Length / 2 may be at most 16 words.
            if (startAddressWord < 0 || selectMask==null || selectMask.Length==0||selectMask.Length / 2 > 16)
            {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            // Only whole words count: 12 bytes give 6 words and 96 bits, an odd last byte adds no
            // bits, and a one-byte mask gives 0 bits and writes no mask words.
            uint bitLength = (uint)((selectMask.Length / 2)*16);

            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_ENABLE, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_TARGET, (uint)target);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_ACTION, (uint)action);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_MEM_BANK, (uint)memBank);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_POINTER, startAddressWord);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_MASK_LENGTH, bitLength);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            uint i;
            // (bitLength + 15) / 16 rounds bits up to whole words; bitLength is already a multiple
            // of 16, so this equals selectMask.Length / 2, e.g. 96 bits give 6 words.
            uint valueWordLength = (bitLength + 15) / 16;

            if(selectMask.Length/2<valueWordLength)
            {
                valueWordLength = (uint)(selectMask.Length);
            }
            for (i = 0; i< valueWordLength; i++)
            {
                ushort tempdata;
                // Each word is big-endian from two mask bytes: 0x30, 0x08 give 0x3008, stored at
                // value index i of E_IPJ_KEY_SELECT_MASK_VALUE.
                tempdata = (ushort)(selectMask[i*2] << 8);
                if (selectMask.Length>(i *2+1))
                {
                    tempdata += (ushort)selectMask[(i*2) + 1];
                }
                ipj_error = ImpinjHandler.ipj_set(ipj_key.E_IPJ_KEY_SELECT_MASK_VALUE,0, i, tempdata);
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            //筛选匹配项
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_INVENTORY_SELECT_FLAG, (uint)ipj_selection_flag.E_IPJ_SELECTION_FLAG_SELECTED_ASSERTED);

            return (uint)ipj_error;
        }

        /// <summary>
        /// Lock the tag
        /// </summary>
        /// <param name="tagMask">Tag Select Mask Payload of EPC memory banks for the corresponding action</param>
        /// <param name="tagAction">Tag manipulation payload</param>
        /// <param name="accessPassword">Access Password</param>
        /// <param name="epcData">写入的epc的地址</param>
        /// <returns></returns>
        public uint LockMemory(TagMask tagMask,  TagAction tagAction,uint accessPassword, byte[] epcData) {
            // epcData must be 2 to 65 bytes, the same rule as ReadMemory and Kill.
            if (epcData.Length / 2 <= 0 || epcData.Length / 2 > 32)
            {
                return (uint)AlroDex.ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            // Built bit by bit: action bits 0 to 9 come from tagAction and mask bits 10 to 19 from
            // tagMask, each in the order user, TID, EPC, access, kill password, bit1 before bit2.
            // For example, only tagAction.epcMemoryBit1 and tagMask.epcMemoryBit1 true gives 0x10
            // | 0x4000 = 0x4010.
            uint lockPayload = 0;
            //设置
            if(tagAction.userMemoryBit1)
            {
                lockPayload |= 0x1;
            }
            else
            {
                lockPayload |= (uint)0<<0;
            }
            if (tagAction.userMemoryBit2)
            {
                lockPayload |= 0x2;
            }
            else
            {
                lockPayload |= (uint)0 << 1;
            }
            if (tagAction.tidMemoryBit1)
            {
                lockPayload |= 0x4;
            }
            else
            {
                lockPayload |= (uint)0 << 2;
            }
            if (tagAction.tidMemoryBit2)
            {
                lockPayload |= 0x8;
            }
            else
            {
                lockPayload |= (uint)0 << 3;
            }
            if (tagAction.epcMemoryBit1)
            {
                lockPayload |= 0x10;
            }
            else
            {
                lockPayload |= (uint)0 << 4;
            }
            if (tagAction.epcMemoryBit2)
            {
                lockPayload |= 0x20;
            }
            else
            {
                lockPayload |= (uint)0 << 5;
            }
            if (tagAction.accessMemoryBit1)
            {
                lockPayload |= 0x40;
            }
            else
            {
                lockPayload |= (uint)0 << 6;
            }
            if (tagAction.accessMemoryBit2)
            {
                lockPayload |= 0x80;
            }
            else
            {
                lockPayload |= (uint)0 << 7;
            }
            if (tagAction.killPwdMemoryBit1)
            {
                lockPayload |= 0x100;
            }
            else
            {
                lockPayload |= (uint)0 << 8;
            }
            if (tagAction.killPwdMemoryBit2)
            {
                lockPayload |= 0x200;
            }
            else
            {
                lockPayload |= (uint)0 << 9;
            }
            if (tagMask.userMemoryBit1)
            {
                lockPayload |= 0x400;
            }
            else
            {
                lockPayload |= (uint)0 << 10;
            }
            if (tagMask.userMemoryBit2)
            {
                lockPayload |= 0x800;
            }
            else
            {
                lockPayload |= (uint)0 << 11;
            }
            if (tagMask.tidMemoryBit1)
            {
                lockPayload |= 0x1000;
            }
            else
            {
                lockPayload |= (uint)0 << 12;
            }
            if (tagMask.tidMemoryBit2)
            {
                lockPayload |= 0x2000;
            }
            else
            {
                lockPayload |= (uint)0 << 13;
            }
            if (tagMask.epcMemoryBit1)
            {
                lockPayload |= 0x4000;
            }
            else
            {
                lockPayload |= (uint)0 << 14;
            }
            if (tagMask.epcMemoryBit2)
            {
                lockPayload |= 0x8000;
            }
            else
            {
                lockPayload |= (uint)0 << 15;
            }
            if (tagMask.accessMemoryBit1)
            {
                lockPayload |= 0x10000;
            }
            else
            {
                lockPayload |= (uint)0 << 16;
            }
            if (tagMask.accessMemoryBit2)
            {
                lockPayload |= 0x20000;
            }
            else
            {
                lockPayload |= (uint)0 << 17;
            }
            if (tagMask.killPwdMemoryBit1)
            {
                lockPayload |= 0x40000;
            }
            else
            {
                lockPayload |= (uint)0 << 18;
            }
            if (tagMask.killPwdMemoryBit2)
             {
                lockPayload |= 0x80000;
            }
            else
            {
                lockPayload |= (uint)0 << 19;
            }
            // Printed in decimal, e.g. 16400 for 0x4010.
            Console.WriteLine(lockPayload.ToString());
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // Lock follows WriteMemory's access sequence, with the payload taking the place of
            // bank, pointer, count and data.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION, (uint)ipj_tag_operations.E_IPJ_TAG_OPERATION_WRITE_LOCK);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_LOCK_PAYLOAD, lockPayload);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            if (accessPassword > 0)
            {
                ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, accessPassword);
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }

            ipj_error = (ipj_error)SetSelectMask(Types.MemBankType.MEM_EPC, Types.TargetType.SL_FLAG, Types.ActionType.ACTION_ASLINVA_DSLINVB, 2, epcData);

            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // A failed lock resets the access password through EndFailedAccess; Kill passes the
            // kill-password key instead.
            ipj_error = (ipj_error)ipj.VelviVelPerformAccess();
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                EndFailedAccess(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ACCESS_PASSWORD, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = (ipj_error)ipj.VelviVelClearSelectMask();
            return (uint)ipj_error;
        }

        /// <summary>
        /// Kill the tag
        /// </summary>
        /// <param name="killPassword"></param>
        /// <param name="epcData"></param>
        /// <returns></returns>
        public uint Kill(uint killPassword, byte[] epcData) {
            // Same EPC size rule as LockMemory.
            if (epcData.Length / 2 <= 0 || epcData.Length / 2 > 32)
            {
                return (uint)AlroDex.ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 1);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION, (uint)ipj_tag_operations.E_IPJ_TAG_OPERATION_KILL);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            
            // The kill password is set even when it is 0, unlike the access password in the other
            // operations, and is reset to 0 on both the success and the failure path.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_KILL_PASSWORD,killPassword);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = (ipj_error)SetSelectMask(Types.MemBankType.MEM_EPC, Types.TargetType.SL_FLAG, Types.ActionType.ACTION_ASLINVA_DSLINVB, 2, epcData);

            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = (ipj_error)ipj.VelviVelPerformAccess();
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                EndFailedAccess(ipj_key.E_IPJ_KEY_KILL_PASSWORD);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_KILL_PASSWORD, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_KILL_PASSWORD, 0);
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 0);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = (ipj_error)ipj.VelviVelClearSelectMask();
            return (uint)ipj_error;
        }

        /// <summary>
        /// Takes a failed access's tag operation, password, autostop and select mask off the
        /// reader again, so that a later inventory does not perform the operation.
        /// </summary>
        private void EndFailedAccess(ipj_key passwordKey)
        {
            // Results are ignored so that every reset is attempted even after one fails; the
            // caller returns the original access error.
            ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_TAG_OPERATION_ENABLE, 0);
            ImpinjHandler.ipj_set_value(passwordKey, 0);
            ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_AUTOSTOP_TAG_COUNT, 0);
            ipj.VelviVelClearSelectMask();
        }

     


        /// <summary>
        /// Set up custom region
        /// </summary>
        /// <param name="channelTable">频道值</param>
        /// <returns></returns>
        public uint SetupCustomRegion(uint[] channelTable) {
            // Loads a fixed custom region: timing values, a start frequency of 916800 kHz with
            // 1200 kHz spacing, no random hop, region ID CUSTOM, a 50-entry channel table with
            // size 4, transmit power 3000 and RFMODE1. A failing step returns its error and leaves
            // the earlier steps applied.
            ipj_error ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_ON_TIME_NOMINAL, 1800); //重复激活频道时间
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_ON_TIME_ACCESS, 2000);  //访问时激活频道的时间
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_OFF_TIME, 50);  //监管或床速度测试禁用时，频道为非活动的时间
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_OFF_TIME_SAME_CHANNEL, 0);  //在睡眠期间使用相同频道的次数
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_START_FREQUENCY_KHZ, 916800);   //起始赫兹
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_CHANNEL_SPACING_KHZ, 1200);  //频道之间的赫兹区别
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_RANDOM_HOP, 0);        //是否随机，目前设置为不随机
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_INDY_PLL_R_DIVIDER, 30);  //个人锁相环模式
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_RF_FILTER, 2);   //定义滤波器
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_ID, (uint)Types.RegionType.REGION_CHINA_920_925_MHZ);  //定义区域为中国
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // The region ID is first set to the China 920-925 MHz region and then to CUSTOM, and
            // the channel values are written only after CUSTOM is in place.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_ID,(uint)Types.RegionType.REGION_CUSTOM);   //定义自定义模式
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            //这里这样写的原因是官方给的库中规定最多只有50个频道，但是实际不到50个
            for (uint i = 0; i < 50; i++)
            {
                // Slots beyond channelTable.Length are written as 0: for four channels, slots 0 to
                // 3 get the values and 4 to 49 get 0. Entries past index 49 are never written.
                ipj_error = ImpinjHandler.ipj_set(ipj_key.E_IPJ_KEY_REGION_CHANNEL_TABLE, 0,i,i<channelTable.Length?channelTable[i]:0);
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_CHANNEL_TABLE_SIZE, 4);  //设置偏频表的频道数量
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ANTENNA_TX_POWER, 3000);  //设置天线功率，初始30dBm
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_RF_MODE, (uint)Types.RfMode.RFMODE1);  //设置区域模式,初始RFMODE1	
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            return (uint)ipj_error;
        }

        /// <summary>
        /// Set the value of reader
        /// </summary>
        /// <param name="key">object key 枚举类型<see cref="Types.KeyValueType"/></param>
        /// <param name="value">value of the object key</param>
        /// <returns></returns>
        public uint SetValue(uint key,uint value) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            // key is cast straight to ipj_key, while the file entry is named after the
            // Types.KeyValueType member with the same number; LoadXmlFile turns that name back
            // into the same number for SetValue.
            ipj_error = ImpinjHandler.ipj_set_value((ipj_key)key, value);
            if(ipj_error!=ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // Enum.GetName returns null for a number with no KeyValueType member, and the new
            // entry's key is then empty.
            WriteXmlFile(Enum.GetName(typeof(Types.KeyValueType), (Types.KeyValueType)(key)), value.ToString());

            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the settings of reader
        /// </summary>
        /// <param name="list">the key - value string list</param>
        /// <returns></returns>
        public uint GetAllKeys(ref ArrayList list) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ArrayList tempList = new ArrayList();
            //得到枚举列表
            foreach (ipj_key key in Enum.GetValues(typeof(ipj_key)))
            {
                uint tempBankIndex = 0;
                uint tempvIndex = 0;
                uint value = 0;
                bool endGet = true;
                while (endGet)
                {
                    ipj_error = ImpinjHandler.ipj_get(key, tempBankIndex, tempvIndex, ref value);
                    switch(ipj_error)
                    {
                        case ipj_error.E_IPJ_ERROR_SUCCESS:
                            tempList.Add(key.ToString() + " [Bank Index:" + tempBankIndex.ToString() + "] [Value Index:" + tempvIndex.ToString() + "] [Value:" + value.ToString() + "]");
                            tempBankIndex++;
                            break;
                        case ipj_error.E_IPJ_ERROR_BANK_INDEX_OUT_OF_RANGE:
                            tempBankIndex = 0;
                            tempvIndex++;
                            break;
                        case ipj_error.E_IPJ_ERROR_GET_KEY_INVALID:
                            endGet = false;
                            break;
                        case ipj_error.E_IPJ_ERROR_GET_KEY_WRITE_ONLY:
                                endGet = false;
                                break;
                        case ipj_error.E_IPJ_ERROR_VALUE_INDEX_OUT_OF_RANGE:
                                    endGet = false;
                                    break;
                        default:
                            // Any other error ends the whole walk; list is assigned only at the
                            // end, so the caller's list stays unchanged.
                            return (uint)ipj_error;
                    }
                }
            }

            list = tempList;
            // Success is returned as a literal 0 rather than through ipj_error.
            return 0;
        }


        /// <summary>
        /// Get the value of reader
        /// </summary>
        /// <param name="key">object key</param>
        /// <param name="value">value of the object key</param>
        /// <returns></returns>
        public uint GetValue(uint key,ref uint value) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ipj_error= ImpinjHandler.ipj_get_value((ipj_key)key, ref value);
            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the firmware version of the reader
        /// </summary>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public uint GetFirmwareVersion(ref string firmwareVersion) {
            uint version = 0;
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ipj_error = ImpinjHandler.ipj_get_value(ipj_key.E_IPJ_KEY_APPLICATION_VERSION,ref version);
            if(ipj_error!=ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            firmwareVersion = ((version & 0xFF000000)>>24).ToString() + "." + ((version & 0x00FF0000) >> 16).ToString() + "." +((version & 0x0000FF00) >> 8).ToString() + "."+(version & 0x000000FF).ToString();
            return (uint)ipj_error;
        }


        /// <summary>
        /// Set up the work region of the reader
        /// </summary>
        /// <param name="region"></param>
        /// <returns></returns>
        public uint SetRegion(Types.RegionType region) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            // The region is saved by enum name, and an RF mode is then set from it: RFMODE2 for
            // ETSI EN 302 208 v1.4.1, RFMODE4 for Japan 916-921 MHz without LBT, RFMODE0 for all
            // others. SetRfMode saves that mode too, so every region change replaces the saved RF
            // mode.
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_REGION_ID, (uint)region);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            WriteXmlFile("KEY_REGION_ID", Enum.GetName(typeof(Types.RegionType), region));
            switch (region)
            {
                case Types.RegionType.REGION_ETSI_EN_302_208_V1_4_1:
                    ipj_error = (ipj_error)SetRfMode(Types.RfMode.RFMODE2);
                    return (uint)ipj_error;
                case Types.RegionType.REGION_JAPAN_916_921_MHZ_NO_LBT:
                    ipj_error = (ipj_error)SetRfMode(Types.RfMode.RFMODE4);
                    return (uint)ipj_error;
                default:
                    ipj_error = (ipj_error)SetRfMode(Types.RfMode.RFMODE0);
                    return (uint)ipj_error;

            }
        }


       /// <summary>
       /// Get the work region of the reader
       /// </summary>
       /// <param name="region"></param>
       /// <returns></returns>
        public uint GetRegion(ref Types.RegionType region) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            uint value=0;

            ipj_error = ImpinjHandler.ipj_get_value(ipj_key.E_IPJ_KEY_REGION_ID, ref value);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // The raw value is cast without a range check, so a number with no member yields a
            // RegionType without a name.
            region = (Types.RegionType)value;
            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the state of the ant
        /// </summary>
        /// <param name="ant1"></param>
        /// <param name="ant2"></param>
        /// <param name="ant3"></param>
        /// <param name="ant4"></param>
        /// <returns></returns>
        public uint GetAntennaPorts(ref bool ant1, ref bool ant2, ref bool ant3, ref bool ant4) {
            uint i = 0, value = 0;
            uint[] antennaArray = new uint[4];
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            // Reads the 16 slots of E_IPJ_KEY_ANTENNA_SEQUENCE in bank 0 and counts how often each
            // port number 1 to 4 appears; a port is reported on if it appears in any slot, and
            // other values such as 0 count for nothing. Slots 1, 3, 0, ... give ant1 and ant3
            // true, ant2 and ant4 false. A failed read returns at once with the four flags
            // unchanged.
            i = 0;       
            //先获得array数组
            while (i < 16)
            {
                ipj_error = ImpinjHandler.ipj_get(ipj_key.E_IPJ_KEY_ANTENNA_SEQUENCE,0,i,ref value);
                if (ipj_error!=ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
                if (value == 1)
                {
                    antennaArray[0]++;
                }
                else if (value == 2)
                {
                    antennaArray[1]++;
                }
                else if (value == 3)
                {
                    antennaArray[2]++;
                }
                else if (value == 4)
                {
                    antennaArray[3]++;
                }
                i++;
            }
            if(i==0&&value==0)
            {
                ant1 = true;
                ant2 = true;
                ant3 = true;
                ant4 = true;
            }
            else
            {
                if (antennaArray[0] > 0)
                    ant1 = true;
                else
                    ant1 = false;
                if (antennaArray[1] > 0)
                    ant2 = true;
                else
                    ant2 = false;
                if (antennaArray[2] > 0)
                    ant3 = true;
                else
                    ant3 = false;
                if (antennaArray[3] > 0)
                    ant4 = true;
                else
                    ant4 = false;
            }
            return (uint)ipj_error;
        }

        /// <summary>
        /// Set the state of the ant
        /// </summary>
        /// <param name="ant1"></param>
        /// <param name="ant2"></param>
        /// <param name="ant3"></param>
        /// <param name="ant4"></param>
        /// <returns></returns>
        public uint SetAntennaPorts(bool ant1, bool ant2, bool ant3, bool ant4)
        {
            // Fills the 16 sequence slots with the enabled ports in ascending order, once each,
            // then 0. tempant only climbs, so ant1 and ant3 give 1, 3, 0, 0, ...; all four give 1,
            // 2, 3, 4 and then zeros; none gives 16 zeros.
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            uint tempant = 0;
            for (uint i = 0; i < 16; i++)
            {
                if (ant1 && tempant< 1)
                {
                    tempant = 1;
                }
                else if (ant2 && tempant< 2)
                {
                    tempant = 2;
                }
                else if (ant3 && tempant< 3)
                {
                    tempant = 3;
                }
                else if (ant4 && tempant< 4)
                {
                    tempant = 4;
                }
                else
                {
                    // 5 means no enabled port is left; it is written as 0, and since it is above 4
                    // every later slot also becomes 0.
                    tempant = 5;
                }
                ipj_error = ImpinjHandler.ipj_set(ipj_key.E_IPJ_KEY_ANTENNA_SEQUENCE,0, i, tempant == 5 ?0:tempant);
                if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    return (uint)ipj_error;
                }
            }
            // The flags are saved only after all 16 slots were set; a failure part way returns
            // early and saves nothing.
            if (ant1 == true)
            {
                WriteXmlFile("KEY_ANTENNA1", "true");
            }
            else
            {
                WriteXmlFile("KEY_ANTENNA1", "false");
            }
            if (ant2 == true)
            {
                WriteXmlFile("KEY_ANTENNA2", "true");
            }
            else
            {
                WriteXmlFile("KEY_ANTENNA2", "false");
            }
            if (ant3 == true)
            {
                WriteXmlFile("KEY_ANTENNA3", "true");
            }
            else
            {
                WriteXmlFile("KEY_ANTENNA3", "false");
            }
            if (ant4 == true)
            {
                WriteXmlFile("KEY_ANTENNA4", "true");
            }
            else
            {
                WriteXmlFile("KEY_ANTENNA4", "false");
            }
            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the setting of ant's power
        /// </summary>
        /// <param name="power"></param>
        /// <returns></returns>
        public uint GetTxPower(ref uint power) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ipj_error = ImpinjHandler.ipj_get_value(ipj_key.E_IPJ_KEY_ANTENNA_TX_POWER, ref power);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            // The reader value is SetTxPower's dBm times 100; integer division drops the
            // remainder, so 2750 reads back as 27.
            power = power / 100;
            
            return (uint)ipj_error;
        }

        /// <summary>
        /// Set the power of ant
        /// </summary>
        /// <param name="txPower">unit:dBm</param>
        /// <returns></returns>
        public uint SetTxPower(uint txPower) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            // Accepts 0 to 30 dBm and sends it times 100, so 30 goes out as 3000; the file keeps
            // the dBm value, which LoadXmlFile passes back through this method.
            if (txPower<0||txPower>30)
            {
                return (uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_ANTENNA_TX_POWER, txPower*100);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            WriteXmlFile("KEY_ANTENNA_TX_POWER", txPower.ToString());
            return (uint)ipj_error;
        }

        /// <summary>
        /// Set the model of RF
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public uint SetRfMode(Types.RfMode mode) {
            // Values above RFMODE4 are refused, so RFMODE1001, RFMODE1002 and RFMODE2000 cannot be
            // set through this method; a number with no member below 4, such as 3, passes.
            if(mode<0||mode>Types.RfMode.RFMODE4)
            {
                return (uint)AlroDex.ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_RF_MODE, (uint)mode);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            WriteXmlFile("KEY_RF_MODE", Enum.GetName(typeof(Types.RfMode), mode));
            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the model of RF
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public uint GetRfMode(ref Types.RfMode mode) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            uint value = 0;
            ipj_error = ImpinjHandler.ipj_get_value(ipj_key.E_IPJ_KEY_RF_MODE, ref value);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            mode =(Types.RfMode)value;
            return (uint)ipj_error;
        }

        /// <summary>
        ///  Set the session
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        public uint SetSession(Types.SessionType session) {
            // Only S0 to S3 reach the reader; anything else returns INVALID_INPUT without touching
            // it.
            if (session < 0 || session > Types.SessionType.SESSION_S3)
            {
                return (uint)AlroDex.ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_INVENTORY_SESSION, (uint)session);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            WriteXmlFile("KEY_INVENTORY_SESSION", Enum.GetName(typeof(Types.SessionType),session));
            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the session
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        public uint GetSession(ref Types.SessionType session) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            uint value = 0;
            ipj_error = ImpinjHandler.ipj_get_value(ipj_key.E_IPJ_KEY_INVENTORY_SESSION, ref value);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            session = (Types.SessionType)value;
            return (uint)ipj_error;
        }

        /// <summary>
        /// Set the search mode of inventory
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public uint SetSearchMode(Types.SearchMode mode) {
            // Only the four SearchMode members, 0 to 3, reach the reader.
            if (mode < 0 || mode > Types.SearchMode.SINGLE_TARGET)
            {
                return (uint)AlroDex.ipj_error.E_IPJ_ERROR_INVALID_INPUT;
            }
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            ipj_error = ImpinjHandler.ipj_set_value(ipj_key.E_IPJ_KEY_INVENTORY_SEARCH_MODE, (uint)mode);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            WriteXmlFile("KEY_INVENTORY_SEARCH_MODE", Enum.GetName(typeof(Types.SearchMode),mode));
            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the search mode of inventory
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public uint GetSearchMode(ref Types.SearchMode mode) {
            ipj_error ipj_error = ipj_error.E_IPJ_ERROR_SUCCESS;
            uint value = 0;
            ipj_error = ImpinjHandler.ipj_get_value(ipj_key.E_IPJ_KEY_INVENTORY_SEARCH_MODE, ref value);
            if (ipj_error != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)ipj_error;
            }
            mode = (Types.SearchMode)value;
            return (uint)ipj_error;
        }

        /// <summary>
        /// Get the SDK Version of reader
        /// </summary>
        /// <param name="sdkVersion"></param>
        public void GetSdkVersion(ref string sdkVersion)
        {
            // A fixed string; nothing is read from the reader.
            sdkVersion = "1.1.0";
        }

        /// <summary>
        /// Get the information of ethernet reader
        /// </summary>
        /// <param name="deviceInformation"></param>
        public void GetDeviceInformation(ref DeviceInformation deviceInformation)
        {
            // Binds local UDP port 50001 and broadcasts a discovery request. The last reader that
            // answers fills the nine fields.
            PortUDP portUDP = new PortUDP(50001);
            // Getinformation ends in SearchRemoteMac, which closes the socket, so local port 50001
            // is free again for the next PortUDP.
            string[] information = portUDP.Getinformation();
            deviceInformation.macAddress = information[0];
            deviceInformation.version = information[1];
            deviceInformation.status = information[2];
            deviceInformation.ipAddress = information[3];
            
            deviceInformation.gateWay = information[4];
            deviceInformation.subnetMask = information[5];
            deviceInformation.dns = information[6];
            deviceInformation.dhcp = information[7];
            deviceInformation.password = information[8];
        }

        /// <summary>
        /// Get the ip list of ethernet reader
        /// </summary>
        /// <param name="ipList"></param>
        public void GetDeviceIPInformation(ref List<string> ipList)
        {
            PortUDP portUDP = new PortUDP(50001);
            // Replaces the caller's list with a new one; it is empty when no reader answered
            // within the timeout.
            ipList = portUDP.GetDeviceIPList();
        }

        /// <summary>
        /// One entry of a combo box list: an enum member's name and value.
        /// </summary>
        public class ComboxItem
        {
            public string name { get; set; }
            public int value { get; set; }
        }

        /// <summary>
        /// The members of an enum in value order, as items for a combo box's DataSource.
        /// </summary>
        public List<ComboxItem> getComboxList(Type enumType)
        {
            List<ComboxItem> items = new List<ComboxItem>();
            foreach (object member in Enum.GetValues(enumType))
            {
                // value holds the member's number, e.g. RFMODE1002 gives 1002.
                items.Add(new ComboxItem { name = member.ToString(), value = Convert.ToInt32(member) });
            }
            return items;
        }

        /// <summary>
        /// Set the delegate for react the events from reader
        /// </summary>
        /// <param name="readTagData">call back function for getting tag data</param>
        /// <param name="errorCode">call back function for getting error code</param>
        public void SetDelegate(CallBackReadTagData readTagData,CallBackErrorCode errorCode) {
            // Stored in static fields, so the last call wins for every VelviVel instance.
            Report.callbackreadtagdata = readTagData;
            Report.callbackerrorcode= errorCode;
        }

        /// <summary>
        /// Checks all four strings as addresses, then discovers the last reader to answer, keeps
        /// its MAC and password and sends it the new static settings with dhcp "0". A second
        /// PortUDP is needed because the search closes the first one's socket. With no reader found
        /// the MAC is empty, no reply can match it, and the method returns false when the window
        /// ends.
        /// </summary>
        public bool SetStaticIP(string ip, string subnet, string gateway, string dnsServer)
        {
            IPAddress tempIP;
            if(!IPAddress.TryParse(ip, out tempIP))
            {
                return false;
            }
            if (!IPAddress.TryParse(subnet, out tempIP))
            {
                return false;
            }
            if (!IPAddress.TryParse(gateway, out tempIP))
            {
                return false;
            }
            if (!IPAddress.TryParse(dnsServer, out tempIP))
            {
                return false;
            }
            //获取当前的参数
            PortUDP portUDP = new PortUDP(50001);
            DeviceInformation deviceInformation;
            string[] information = portUDP.Getinformation();
            deviceInformation.macAddress = information[0];
            deviceInformation.version = information[1];
            deviceInformation.status = information[2];

            deviceInformation.ipAddress = ip;
            deviceInformation.gateWay = gateway;
            deviceInformation.subnetMask = subnet;
            deviceInformation.dns = dnsServer;
            // dhcp "0" makes setRemoteDevice send IM0 and the address lines, then SV and RT.
            deviceInformation.dhcp = "0";
            deviceInformation.password = information[8];

            PortUDP portUDP1 = new PortUDP(50001);
            if (portUDP1.setRemoteDevice(deviceInformation))
            {
                Console.WriteLine("set success");
                return true;
            }
            else
            {
                Console.WriteLine("set error");
                return false;
            }
        }

        /// <summary>
        /// Switches DHCP on ("1") at the device found by discovery; with DHCP on, setRemoteDevice
        /// sends only that value.
        /// </summary>
        public bool SetDHCP()
        {
            // The default constructor port, 50001, is the same one the other discovery methods
            // pass explicitly.
            PortUDP portUDP = new PortUDP();
            DeviceInformation deviceInformation;
            string[] information = portUDP.Getinformation();
            deviceInformation.macAddress = information[0];
            deviceInformation.version = information[1];
            deviceInformation.status = information[2];
            deviceInformation.ipAddress = information[3];
            deviceInformation.gateWay = information[4];
            deviceInformation.subnetMask = information[5];
            deviceInformation.dns = information[6];
            deviceInformation.dhcp = "1";
            deviceInformation.password = information[8];
            PortUDP portUDP1 = new PortUDP();
            if (portUDP1.setRemoteDevice(deviceInformation))
            {
                Console.WriteLine("set success");
                return true;
            }
            else
            {
                Console.WriteLine("set error");
                return false;
            }
        }

        /// <summary>
        /// Sends a restart to the device found by discovery, with the password it reported, then
        /// waits 3 s.
        /// </summary>
        public bool ResetEthernetDevice()
        {
            PortUDP portUDP = new PortUDP();
            DeviceInformation deviceInformation;
            string[] information = portUDP.Getinformation();
            deviceInformation.macAddress = information[0];
            deviceInformation.version = information[1];
            deviceInformation.status = information[2];
            deviceInformation.ipAddress = information[3];
            deviceInformation.gateWay = information[4];
            deviceInformation.subnetMask = information[5];
            deviceInformation.dns = information[6];
            deviceInformation.dhcp = "1";
            deviceInformation.password = information[8];
            PortUDP portUDP1 = new PortUDP();
            if (portUDP1.resetRemoteDevice(deviceInformation))
            {
                Console.WriteLine("set success");
                Thread.Sleep(3000);
                return true;
            }
            else
            {
                Console.WriteLine("set error");
                return false;
            }
        }



        /// <summary>
        /// Uses the settings XML file in the current working directory. If it exists its settings
        /// are applied to the reader; otherwise a new file is written with four antenna entries set
        /// to "false", which LoadXmlFile later reads as its first four Setting elements.
        /// </summary>
        private void CreateXmlFile()
        {
            XDocument myXml = new XDocument();
            if(File.Exists("ASP51NV2SettingInfo.xml"))
            {
                LoadXmlFile();
                return;
            }
            XElement settings = new XElement("Settings");
            XElement antenna1 = new XElement(new XElement("Setting",
              new XElement("key", "KEY_ANTENNA1"),
              new XElement("values", "false")));
            settings.Add(antenna1);
            XElement antenna2 = new XElement(new XElement("Setting",
              new XElement("key", "KEY_ANTENNA2"),
              new XElement("values", "false")));
            settings.Add(antenna2);
            XElement antenna3 = new XElement(new XElement("Setting",
              new XElement("key", "KEY_ANTENNA3"),
              new XElement("values", "false")));
            settings.Add(antenna3);
            XElement antenna4 = new XElement(new XElement("Setting",
              new XElement("key", "KEY_ANTENNA4"),
              new XElement("values", "false")));
            settings.Add(antenna4);
            myXml.Add(settings);
            myXml.Save("ASP51NV2SettingInfo.xml");

        }

        /// <summary>
        /// The first four Setting elements are read as antenna flags, whatever order their keys
        /// come in, and SetAntennaPorts runs once after the fourth; every later element is parsed
        /// as a Types.KeyValueType name and applied through the matching setter, which also writes
        /// it back to the file.
        /// </summary>
        private void LoadXmlFile()
        {
            IEnumerable<XElement> elements = from ele in XElement.Load("ASP51NV2SettingInfo.xml").Elements("Setting") select ele;
            bool ant1=false, ant2 = false, ant3 = false, ant4 = false;
            ushort count = 0;
            foreach (XElement item in elements)
            {
                // count grows only inside this branch, so it stops at 4 and every element from the
                // fifth on goes to the else branch.
                if(count<4)
                {
                    if (item.Element("key").Value == "KEY_ANTENNA1")
                    {
                        // Any text other than exactly "false", including "False", counts as
                        // enabled.
                        if (item.Element("values").Value == "false")
                        {
                            ant1 = false;
                        }
                        else
                        {
                            ant1 = true;
                        }
                    }

                    if (item.Element("key").Value == "KEY_ANTENNA2")
                    {
                        if (item.Element("values").Value == "false")
                        {
                            ant2 = false;
                        }
                        else
                        {
                            ant2 = true;
                        }
                    }
                    if (item.Element("key").Value == "KEY_ANTENNA3")
                    {
                        if (item.Element("values").Value == "false")
                        {
                            ant3 = false;
                        }
                        else
                        {
                            ant3 = true;
                        }
                    }
                    
                    if (item.Element("key").Value == "KEY_ANTENNA4")
                    {
                        if (item.Element("values").Value == "false")
                        {
                            ant4 = false;
                        }
                        else
                        {
                            ant4 = true;
                        }
                    }
                    // count++ == 3 compares before incrementing, so SetAntennaPorts fires on the
                    // fourth element; a file with fewer than four elements never sets the
                    // antennas.
                    if(count++==3)
                    {
                        Console.WriteLine("设置天线");
                        SetAntennaPorts(ant1, ant2, ant3, ant4);
                    }
                }
                else
                {
                    // Enum.Parse throws ArgumentException for a name that is not a KeyValueType
                    // member, and uint.Parse throws on non-numeric text; neither is caught, so the
                    // exception leaves the connect method after m_bConnected was already set.
                    Types.KeyValueType type = (Types.KeyValueType)Enum.Parse(typeof(Types.KeyValueType), item.Element("key").Value);
                    if (type == Types.KeyValueType.KEY_REGION_ID)
                    {
                        Types.RegionType value = (Types.RegionType)Enum.Parse(typeof(Types.RegionType), item.Element("values").Value);
                        // SetRegion also sets and saves an RF mode, so a KEY_RF_MODE entry later
                        // in the file overrides it, while one earlier in the file is overridden.
                        SetRegion(value);
                    }
                    else if (type ==Types.KeyValueType.KEY_ANTENNA_TX_POWER)
                    {
                        uint value = uint.Parse(item.Element("values").Value);
                        // The file holds dBm, so SetTxPower scales it by 100 just as for a live
                        // call.
                        SetTxPower(value);
                    }
                    else if (type == Types.KeyValueType.KEY_RF_MODE)
                    {
                        Types.RfMode value = (Types.RfMode)Enum.Parse(typeof(Types.RfMode), item.Element("values").Value);
                        SetRfMode(value);
                    }
                    else if (type == Types.KeyValueType.KEY_INVENTORY_SESSION)
                    {
                        Types.SessionType value = (Types.SessionType)Enum.Parse(typeof(Types.SessionType), item.Element("values").Value);
                        SetSession(value);
                    }
                    else if (type ==Types.KeyValueType.KEY_INVENTORY_SEARCH_MODE)
                    {
                        Types.SearchMode value = (Types.SearchMode)Enum.Parse(typeof(Types.SearchMode), item.Element("values").Value);
                        SetSearchMode(value);
                    }
                    else
                    {
                        uint value = uint.Parse(item.Element("values").Value);
                        // The setters' results are ignored, so a key the reader rejects does not
                        // stop the remaining entries from loading.
                        SetValue((uint)type, value);
                    }

                }
            }
           
        }
        /// <summary>
        /// Updates the first Setting whose key matches and saves; when none matches, AddXmlNode
        /// appends one. The file must exist, because XElement.Load throws FileNotFoundException
        /// otherwise, and CreateXmlFile makes it at connect. Each call loads and saves the whole
        /// file.
        /// </summary>
        private void WriteXmlFile(string key, string value)
        {
            XElement myXml = XElement.Load("ASP51NV2SettingInfo.xml");
            IEnumerable<XElement> nodes = (from ele in myXml.Elements("Setting") select ele);
            bool exist = false;
            foreach (XElement item in nodes)
            {
                if(item.Element("key").Value==key)
                {
                    item.Element("values").Value = value;
                    exist = true;
                    myXml.Save("ASP51NV2SettingInfo.xml");
                    break;
                }                  
            }
            if(!exist)
            {
                AddXmlNode(key, value);
            }
        }

        /// <summary>
        /// Appends at the end, so new keys always come after the four antenna entries that
        /// LoadXmlFile reads first.
        /// </summary>
        private void AddXmlNode(string key,string value)
        {
            XElement myXml = XElement.Load("ASP51NV2SettingInfo.xml");
            XElement setting = new XElement(new XElement("Setting",
              new XElement("key", key),
              new XElement("values", value)));
            myXml.Add(setting);
            myXml.Save("ASP51NV2SettingInfo.xml");
        }



    }
}
