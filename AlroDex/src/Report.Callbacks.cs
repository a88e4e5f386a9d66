/*
 * Receives asynchronous reports from the native library and turns them into managed state or
 * calls. ReportInitialize registers six handlers, once per instance, and keeps each delegate in a
 * field so it stays alive while native code can call it. Tag operation reports are unpacked into
 * an InventoryResult and passed to callbackreadtagdata. Stop and test reports set the volatile
 * m_bReportStop flag that other threads can poll, and error codes go to callbackerrorcode. GPIO,
 * error and status reports are acknowledged without their contents being read.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroDex
{
    partial class Report
    {
        private const string filenameDll = "VelviVel.dll";

        /// <summary>
        /// Set by a stop report with error 0 and by every test report. It is volatile so a polling
        /// thread sees the write from whichever thread the native library calls on.
        /// ReportInitialize does not clear it.
        /// </summary>
        public static volatile bool m_bReportStop = false;
        /// <summary>
        /// Set when a tag report with a nonzero operation type arrives; nothing in this class
        /// clears it.
        /// </summary>
        public static volatile bool m_bReportTagOperation = false;
        public static bool m_TestReportStop = false;

        /// <summary>
        /// Formats the byte arrays in tag reports as hex text.
        /// </summary>
        private Tools tool = new Tools();

        //------------------Import DLL-----------------
        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackReportTagOpertion(
            CallbackReportTagOpertion cb);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackReportStop(
            CallbackReportStop cb);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackReportGpio(
            CallbackReportGpio cb);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackReportError(
            CallbackReportError cb);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackReportStatus(
            CallbackReportStatus cb);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackReportTest(
            CallReportTest cb);

        //------------CALLBACK-------------------
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackReportTagOpertion(IntPtr st);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackReportStop(IntPtr st);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackReportGpio(IntPtr st);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackReportError(IntPtr st);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackReportStatus(IntPtr st);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallReportTest(IntPtr st);

        /// <summary>
        /// These are instance fields, so each delegate stays reachable only as long as this Report
        /// object does. A second Report instance registers its own handlers again.
        /// </summary>
        private CallbackReportTagOpertion callbackReportTagOpertion;
        private CallbackReportStop callbackReportStop;
        private CallbackReportGpio callbackReportGpio;
        private CallbackReportError callbackReportError;
        private CallbackReportStatus callbackReportStatus;
        private CallReportTest callReportTest;

        /// <summary>
        /// Resets the shared static report state (pc, tid and data are not cleared), then
        /// registers each callback once per instance, so calling this again only clears the
        /// state; it always returns true.
        /// </summary>
        public bool ReportInitialize()
        {
            Report.hasTagReportedEventData = 0;
            Report.inventoryRoundCompletedEventData = 0;
            Report.reportTagEventData.epc = "";       
            Report.readTagData = false;
            Report.reportTagEventData.rssi = "";         
            Report.reportTagEventData.channel = "";           
            Report.reportTagEventData.phase = "";
            Report.reportTagEventData.antenna = "";

            // Storing the delegate in the field before registering it is what stops it being
            // collected while native code holds the pointer.
            if (callbackReportTagOpertion == null)
            {
                callbackReportTagOpertion = ReportTagOpertion;
                Register_CallbackReportTagOpertion(callbackReportTagOpertion);
            }

            if (callbackReportStop == null)
            {
                callbackReportStop = ReportStopOpertion;
                Register_CallbackReportStop(callbackReportStop);
            }

            if (callbackReportGpio == null)
            {
                callbackReportGpio = ReportGpioOpertion;
                Register_CallbackReportGpio(callbackReportGpio);
            }

            if (callbackReportError == null)
            {
                callbackReportError = ReportErrorOpertion;
                Register_CallbackReportError(callbackReportError);
            }

            if (callbackReportStatus == null)
            {
                callbackReportStatus = ReportStatusOpertion;
                Register_CallbackReportStatus(callbackReportStatus);
            }
            if (callReportTest == null)
            {
                callReportTest = ReportTestOpertion;
                Register_CallbackReportTest(callReportTest);
            }

            return true;
        }
        /// <summary>
        /// Returns 0 when the report is handled or deliberately dropped, and 12 when no tag data
        /// consumer is set. An error in the report is forwarded, but the tag fields are still
        /// processed.
        /// </summary>
        private uint ReportTagOpertion(IntPtr st)
        {
            // PtrToStructure copies the native report into a managed struct, and every later field
            // is read from this copy.
            ipj_tag_operation_report strc = (ipj_tag_operation_report)Marshal.PtrToStructure(st, typeof(ipj_tag_operation_report));
            VelviVel.InventoryResult tagdata = new VelviVel.InventoryResult();
            if (strc.has_error && strc.error > 0)
            {
                callbackerrorcode((uint)strc.error);
            }
            if (strc.has_tag_operation_type == true)
            {
                // An operation type of 0 drops the report before any tag fields are read or
                // delivered.
                if (strc.tag_operation_type == 0)
                {

                    return 0;
                }
                m_bReportTagOperation = true;
                if (strc.has_tag_operation_data)
                {
                    tagdata.tagdata.data = tool.ByteArrayToHexString(strc.tag_operation_data.bytes, (int)strc.tag_operation_data.size, false);
                }

            }

            // The TID is taken here only when an EPC is also present. The else-branch below
            // handles a TID without an EPC, so tid is filled whenever has_tid is set.
            if (strc.tag.has_tid && strc.tag.has_epc)
            {
                tagdata.tagdata.tid = tool.ByteArrayToHexString(strc.tag.tid.bytes, (int)strc.tag.tid.size, false);
            }
            if (strc.tag.has_pc)
            {
                // Formats pc as four uppercase hex digits; for example, 12288 gives "3000".
                tagdata.tagdata.pc = strc.tag.pc.ToString("X04");
            }
            if (strc.tag.has_rssi)
            {
                // RSSI arrives in hundredths, so -6350 becomes "-63.50". F2 uses the current
                // culture's decimal separator.
                tagdata.rssi = (strc.tag.rssi / 100.00f).ToString("F2");
            }
            if (strc.tag.has_phase)
            {
                tagdata.phase = strc.tag.phase.ToString();
            }
            if (strc.tag.has_channel)
            {
                tagdata.channel = strc.tag.channel.ToString();
            }
            if (strc.tag.has_antenna)
            {
                tagdata.antenna = strc.tag.antenna.ToString();
            }
            if (strc.tag.has_epc)
            {
                tagdata.tagdata.epc = tool.ByteArrayToHexString(strc.tag.epc.bytes, (int)strc.tag.epc.size, false);
            }
            else if (strc.tag.has_tid)
            {

                tagdata.tagdata.tid = tool.ByteArrayToHexString(strc.tag.tid.bytes, (int)strc.tag.tid.size, false);
            }

            // When no consumer has set callbackreadtagdata, the built result is discarded.
            if (callbackreadtagdata == null)
            {
                return 12;
            }
            callbackreadtagdata(tagdata);

            return 0;
        }

        /// <summary>
        /// A nonzero error is only logged and m_bReportStop is left unchanged, so a thread polling
        /// the flag keeps waiting.
        /// </summary>
        private uint ReportStopOpertion(IntPtr st)
        {
            ipj_stop_report strc = (ipj_stop_report)Marshal.PtrToStructure(st, typeof(ipj_stop_report));
            if (strc.error == 0)
                m_bReportStop = true;
            else
                Console.WriteLine("ERROR: ReportStopOpertion - {0}", strc.error.ToString());
            return 0;
        }
        /// <summary>
        /// Acknowledges GPIO reports without reading st.
        /// </summary>
        private uint ReportGpioOpertion(IntPtr st)
        {
            Console.WriteLine("ReportGpioOpertion");
            return 0;
        }
        /// <summary>
        /// Error and status reports are acknowledged without reading st.
        /// </summary>
        private uint ReportErrorOpertion(IntPtr st)
        {
            return 0;
        }
        private uint ReportStatusOpertion(IntPtr st)
        {
            return 0;
        }
        /// <summary>
        /// Reads the report as an error report, forwards its code even when that code is 0, and
        /// sets m_bReportStop whatever the code is.
        /// </summary>
        private uint ReportTestOpertion(IntPtr st)
        {
            ipj_error_report test = (ipj_error_report)Marshal.PtrToStructure(st, typeof(ipj_error_report));
            Console.WriteLine("33333");
            callbackerrorcode((uint)test.error);

            Console.WriteLine("Status: ReportTestOpertion - {0}", test.error);
            m_bReportStop = true;
            return 0;
        }

    }
}
