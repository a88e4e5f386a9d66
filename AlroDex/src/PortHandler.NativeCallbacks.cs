/*
 * Connects the native library's port, timing and sleep hooks to methods of either a TCP or a
 * serial (VCP) transport. Each initializer first makes sure the time stamp and sleep delegates
 * exist, and these always come from the VCP instance. It then points the port delegates at the
 * chosen transport and passes every delegate to its Register_ import. The delegates live in static
 * fields so they stay reachable while native code may call through the pointers, because a
 * collected delegate would leave native code holding a dangling pointer. Calling either
 * initializer again rebinds and re-registers the port delegates, which switches the transport.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroDex
{
    partial class PortHandler
    {
        /// <summary>
        /// Every import and callback in this class binds to this one native library, which the
        /// platform loader resolves on the first call to any import.
        /// </summary>
        private const string filenameDll = "VelviVel.dll";
        //------------------Import DLL-----------------
        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortOpen(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackPortOpen callbackPortOpen);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortClose(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackPortClose callbackPortClose);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortTransmit(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackPortTransmit callbackPortTransmit);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortReceive(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackPortReceive callbackPortReceive);

        /// <summary>
        /// This import has no access modifier, which in a class means private, so it is as visible
        /// as the other imports.
        /// </summary>
        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        extern static void Register_CallbackGetTimeStamp(
           [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackGetTimeStamp callbackGetTimeStamp);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortFlush(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackPortFlush callbackPortFlush);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortReset(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackReset callbackReset);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortWakeup(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackWakeup callbackWakeup);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackPortModifyConnection(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackPortModifyConnection callbackPortModifyConnection);

        [DllImport(filenameDll, CallingConvention = CallingConvention.Cdecl)]
        private static extern void Register_CallbackSleep(
            [MarshalAs(UnmanagedType.FunctionPtr)]
                CallbackSleep callbackSleep);

        //------------CALLBACK-------------------
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackGetTimeStamp();

        /// <summary>
        /// Callbacks are marshaled as StdCall function pointers, while the Register_ imports
        /// themselves are called as Cdecl. Each callback returns a uint status; the transports here
        /// return 1 for success and 0 for failure.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackSleep(uint milliseconds);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackPortOpen();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackPortClose();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackPortTransmit(IntPtr Buffer, ushort BufferLength);

        /// <summary>
        /// ReceivedLength is passed by reference, so the handler writes the byte count straight
        /// into the native caller's variable. The handler copies BufferLength bytes into Buffer, so
        /// that native memory must hold at least that many.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackPortReceive(IntPtr Buffer, ushort BufferLength, ref ushort ReceivedLength, ushort TimeoutMs);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackPortFlush();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackReset();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackWakeup();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate uint CallbackPortModifyConnection();

        //------------CALLBACK DECLARE-------------------
        private static CallbackSleep callbackSleep;
        /// <summary>
        /// The time stamp and sleep delegates are shared by both transports. They are set once from
        /// the VCP instance and are not replaced by later initializations.
        /// </summary>
        private static CallbackGetTimeStamp callbackGetTimeStampMs;
        /// <summary>
        /// Each initializer call rebinds these port delegates to the transport chosen most
        /// recently.
        /// </summary>
        private static CallbackPortOpen callbackPortOpen;
        private static CallbackPortClose callbackPortClose;
        private static CallbackPortTransmit callbackPortTransmit;
        private static CallbackPortReceive callbackPortReceive;
        private static CallbackPortFlush callbackPortFlush;
        private static CallbackReset callbackReset;
        private static CallbackWakeup callbackWakeup;
        private static CallbackPortModifyConnection callbackPortModifyConnection;

        /// <summary>
        /// The fields above are static but these transports belong to each instance. As a result,
        /// the handler that initialized most recently owns the native callbacks, and its transport
        /// objects hold the address, port name and open connection.
        /// </summary>
        PortVCP portvcp = new PortVCP();
        PortTCP porttcp = new PortTCP();

        public bool PortTcp_Initialize(string Address)
        {
            // The time stamp and sleep delegates are assigned before the address check, so they
            // remain set even when this call returns false.
            if (callbackGetTimeStampMs == null)
            {
                callbackGetTimeStampMs = portvcp.Vcp_GetTimeStampMs;
            }
            if (callbackSleep == null)
            {
                callbackSleep = portvcp.Vcp_Sleep;
            }
            if (Address.IndexOf(":") < 0)
            {
                return false;
            }
            string[] strings = Address.Split(':');
            porttcp.Tcp_Address = strings[0];
            porttcp.Tcp_Port = Convert.ToInt32(strings[1]);
            portType = Types.PortType.PORT_TYPE_TCP;
            // Assigning each delegate to a static field before registering it is what keeps it
            // alive. Passing a method group straight to a Register_ call would leave nothing
            // holding the delegate once that call returned.
            callbackPortOpen = porttcp.Tcp_Open;
            callbackPortClose = porttcp.Tcp_Close;
            callbackPortTransmit = porttcp.Tcp_Transmit;
            callbackPortReceive = porttcp.Tcp_Receive;
            callbackPortFlush = porttcp.Tcp_Flush;
            callbackReset = porttcp.Tcp_Reset;
            callbackWakeup = porttcp.Tcp_Wakeup;
            callbackPortModifyConnection = porttcp.Tcp_ModifyConnection;
            // All ten callbacks are re-registered on every call, including the time stamp and
            // sleep ones that did not change.
            Register_CallbackGetTimeStamp(callbackGetTimeStampMs);
            Register_CallbackSleep(callbackSleep);
            Register_CallbackPortOpen(callbackPortOpen);
            Register_CallbackPortClose(callbackPortClose);
            Register_CallbackPortTransmit(callbackPortTransmit);
            Register_CallbackPortReceive(callbackPortReceive);
            Register_CallbackPortFlush(callbackPortFlush);
            Register_CallbackPortReset(callbackReset);
            Register_CallbackPortWakeup(callbackWakeup);
            Register_CallbackPortModifyConnection(callbackPortModifyConnection);
            return true;
        }
        /// <summary>
        /// Stores the port name without checking it. The name is matched against the system's port
        /// list only when Vcp_Open runs, so this method always returns true. The serial transport
        /// is recorded as the USB port type.
        /// </summary>
        public bool PortVcp_Initialize(string Address)
        {
            if (callbackGetTimeStampMs == null)
            {
                callbackGetTimeStampMs = portvcp.Vcp_GetTimeStampMs;
            }
            if (callbackSleep == null)
            {
                callbackSleep = portvcp.Vcp_Sleep;
            }
            portvcp.Vcp_Port = Address;
            portType = Types.PortType.PORT_TYPE_USB;
            callbackPortOpen = portvcp.Vcp_Open;
            callbackPortClose = portvcp.Vcp_Close; 
            callbackPortTransmit = portvcp.Vcp_Transmit;
            callbackPortReceive = portvcp.Vcp_Receive;
            callbackPortFlush = portvcp.Vcp_Flush;
            callbackReset = portvcp.Vcp_Reset;
            callbackWakeup = portvcp.Vcp_Wakeup;
            callbackPortModifyConnection = portvcp.Vcp_ModifyConnection;
            Register_CallbackGetTimeStamp(callbackGetTimeStampMs);
            Register_CallbackSleep(callbackSleep);
            Register_CallbackPortOpen(callbackPortOpen);
            Register_CallbackPortClose(callbackPortClose);
            Register_CallbackPortTransmit(callbackPortTransmit);
            Register_CallbackPortReceive(callbackPortReceive);
            Register_CallbackPortFlush(callbackPortFlush);
            Register_CallbackPortReset(callbackReset);
            Register_CallbackPortWakeup(callbackWakeup);
            Register_CallbackPortModifyConnection(callbackPortModifyConnection);
            return true;
        }

    }
}
