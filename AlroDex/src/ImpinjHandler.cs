/*
 * Calls a native reader library through P/Invoke and runs two receive loops on top of it. One loop
 * waits a short time for a tag-operation report, and the other keeps receiving until shared static
 * flags stop it. The access loop clears the static Report.m_bReportTagOperation before it starts
 * polling and ends early once that flag becomes true. Public methods return the library's error
 * code cast to uint.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroDex
{
    class ImpinjHandler
    {
        /// <summary>
        /// Every extern below binds to this library with the Cdecl calling convention.
        /// </summary>
        private const string filenameDll = "VelviVel.dll";
        /// <summary>
        /// Milliseconds that VelviVelPerformAccess waits for a tag-operation report before it
        /// stops.
        /// </summary>
        readonly int ACCESS_TIMEOUT = 100;


        public ImpinjHandler()
        {
        }
       
        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_util_setup([MarshalAs(UnmanagedType.LPStr)] string reader_identifier);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_reset(UInt32 reset_type);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_deinitialize_iri_device();

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_disconnect();

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_get(ipj_key key, UInt32 bank_index, UInt32 value_index, ref UInt32 value);


        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_get_value(ipj_key key, ref UInt32 value);


        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_set(ipj_key key, UInt32 bank_index, UInt32 value_index, UInt32 value);


        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_set_value(ipj_key key, UInt32 value);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_get_info(ipj_key key, ref ipj_key_info key_info);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_util_perform_inventory(UInt32 timeout_ms);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_start(UInt32 action);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_receive();

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ipj_error ipj_stop(UInt32 action);

        /// <summary>
        /// These flags are static, so every instance shares them. VelviVelProcessTagReports only
        /// returns after another thread clears m_bInventory or sets Inventory_Stop.
        /// </summary>
        public static bool m_bInventory = false;
        public static bool Inventory_Stop = false;

        public uint VelviVelPerformAccess()
        {
            // If starting tag-operation reports fails, the method returns that code without
            // polling or stopping.
            ipj_error status = ipj_start((UInt32)ipj_report_action.E_IPJ_REPORT_ACTION_TAG_OP_REPORTS);


            if (status != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)status;
            }


            // Environment.TickCount counts milliseconds. For example, if it reads 5000 here,
            // polling goes on until it reaches 5100 or a report arrives.
            Int32 stop_access_time_ticks = Environment.TickCount + ACCESS_TIMEOUT;
            // Clearing the flag first means a report left over from an earlier access cannot end
            // this loop at once.
            Report.m_bReportTagOperation = false;

            while ((Environment.TickCount < stop_access_time_ticks)
                   && (Report.m_bReportTagOperation == false))
            {
                status = ipj_receive();

                if (status != ipj_error.E_IPJ_ERROR_SUCCESS)
                {
                    // A failed receive only leaves the loop. Reports are still stopped below, and
                    // ipj_stop's result overwrites this failure code.
                    break;
                }
            }


            // Stopping runs whether the loop ended by a report, by timeout or by a receive error.
            status = ipj_stop((UInt32)ipj_report_action.E_IPJ_REPORT_ACTION_TAG_OP_REPORTS);

            if (status != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)status;
            }


            // Selection is turned off after every access that stops cleanly, and this call's
            // status is the method's result.
            status = ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_ENABLE, 0);

            return (uint)status;

        }

        public void VelviVelProcessTagReports()
        {
            // Both flags are set on entry, so a stop requested before this call has no effect.
            // Only a change made after this point ends the loop.
            m_bInventory = true;
            Inventory_Stop = false;


            while (m_bInventory && !Inventory_Stop)
            {
                // Receive errors are ignored, and polling goes on.
                ipj_receive();
            }


        }

        public uint VelviVelClearSelectMask()
        {
            ipj_error status = ipj_error.E_IPJ_ERROR_SUCCESS;



            // The inventory select flag is cleared only if turning off selection succeeds.
            // Otherwise the first failure code is returned.
            status = ipj_set_value(ipj_key.E_IPJ_KEY_SELECT_ENABLE, 0);

            if (status != ipj_error.E_IPJ_ERROR_SUCCESS)
            {
                return (uint)status;
            }

            status = ipj_set_value(ipj_key.E_IPJ_KEY_INVENTORY_SELECT_FLAG, 0);
            return (uint)status;
        }
    }
}
