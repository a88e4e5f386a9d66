/*
 * Declares the managed side of the native reader library's interface: the result codes its calls
 * return, the keys that name its settings, the values some of those keys take, and the report
 * structs it fills. Each report struct uses sequential layout, so field order and field types
 * decide where each value is read from native memory, and none of them may be reordered. The tests
 * compare method results against these codes cast to uint, with zero as success. ipj_key has no
 * explicit values, so its numbering depends entirely on member order.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroDex
{
    /// <summary>
    /// Result codes of the native reader library. Int-based, so a code can be checked with
    /// Enum.IsDefined on an Int32.
    /// </summary>
    public enum ipj_error : int
    {
        /// <summary>
        /// Zero is the only success code, and every test checks a successful call against 0u.
        /// </summary>
        E_IPJ_ERROR_SUCCESS = 0,
        E_IPJ_ERROR_INVALID_INPUT = 1,
        /// <summary>
        /// A TCP connect to a loopback port where nothing listens returns this code, and the demo
        /// then logs "Connect failed.(2)".
        /// </summary>
        E_IPJ_ERROR_PORT_OPEN_FAIL = 2,
        E_IPJ_ERROR_PORT_TRANSMIT_FAIL = 3,
        E_IPJ_ERROR_PORT_RECEIVE_NO_DATA = 4,
        E_IPJ_ERROR_BANK_INDEX_OUT_OF_RANGE = 5,
        E_IPJ_ERROR_VALUE_INDEX_OUT_OF_RANGE = 6,
        E_IPJ_ERROR_GET_KEY_INVALID = 7,
        E_IPJ_ERROR_GET_KEY_WRITE_ONLY = 8,
        /// <summary>
        /// The tests get this code through the error callback when a tag operation is given a wrong
        /// access or kill password; the demo logs it as "0x9:" followed by the member name.
        /// </summary>
        E_IPJ_ERROR_TAG_ACCESS_FAILED = 9
    }

    /// <summary>
    /// Numbered exactly like Types.KeyValueType (SetValue casts one into the other); the keys
    /// that KeyValueType lacks follow it.
    /// </summary>
    public enum ipj_key : uint
    {
        /// <summary>
        /// No member has an explicit value, so each member's number is its position counted from
        /// zero. PROFILE_ID is 0 and READ_WORD_COUNT, the 83rd member, is 82. Inserting or moving a
        /// member renumbers every member after it.
        /// </summary>
        E_IPJ_KEY_PROFILE_ID,
        E_IPJ_KEY_ANTENNA_CONFIG,
        E_IPJ_KEY_WRITE_MEM_BANK,
        E_IPJ_KEY_WRITE_WORD_POINTER,
        E_IPJ_KEY_WRITE_WORD_COUNT,
        E_IPJ_KEY_START_ANTENNA_POWER,
        E_IPJ_KEY_END_ANTENNA_POWER,
        E_IPJ_KEY_APPLICATION_VERSION,
        E_IPJ_KEY_CPU_USED_PERCENT,
        E_IPJ_KEY_REGION_ID,
        E_IPJ_KEY_REGION_ON_TIME_NOMINAL,
        E_IPJ_KEY_REGION_ON_TIME_ACCESS,
        E_IPJ_KEY_REGION_OFF_TIME,
        E_IPJ_KEY_REGION_OFF_TIME_SAME_CHANNEL,
        E_IPJ_KEY_REGION_START_FREQUENCY_KHZ,
        E_IPJ_KEY_REGION_CHANNEL_SPACING_KHZ,
        E_IPJ_KEY_REGION_RANDOM_HOP,
        E_IPJ_KEY_REGION_INDY_PLL_R_DIVIDER,
        E_IPJ_KEY_REGION_CHANNEL_TABLE,
        E_IPJ_KEY_REGION_CHANNEL_TABLE_SIZE,
        E_IPJ_KEY_REGION_RF_FILTER,
        E_IPJ_KEY_LBT_ENABLED,
        E_IPJ_KEY_LBT_TRESHOLD,
        E_IPJ_KEY_ANTENNA_DETECT_MODE,
        E_IPJ_KEY_ANTENNA_DETECT_THRESHOLD_MW,
        E_IPJ_KEY_ANTENNA_TX_POWER,
        E_IPJ_KEY_RF_MODE,
        E_IPJ_KEY_INVENTORY_SESSION,
        E_IPJ_KEY_INVENTORY_SEARCH_MODE,
        E_IPJ_KEY_INVENTORY_WEAK_SELECT_CHANNEL,
        E_IPJ_KEY_INVENTORY_REPEATED_TAG_INTERVAL,
        E_IPJ_KEY_INVENTORY_TIMED_METRICS_INTERVAL,
        E_IPJ_KEY_ACCESS_PASSWORD,
        E_IPJ_KEY_ACCESS_RETRIES,
        E_IPJ_KEY_ACCESS_SET_MODE,
        E_IPJ_KEY_BUTTONGUARD_INPUT_VALUE,
        E_IPJ_KEY_GPI_VALUE,
        E_IPJ_KEY_GPO_REFRESH,
        E_IPJ_KEY_GPO_ALL,
        E_IPJ_KEY_GPO_VALUE,
        E_IPJ_KEY_GPO_CONTROL,
        E_IPJ_KEY_GPO_PULSE_WIDTH,
        E_IPJ_KEY_GPO_AUTO_LBT,
        E_IPJ_KEY_REPORT_CONTROL_EVENT,
        E_IPJ_KEY_REPORT_CONTROL_TAG,
        E_IPJ_KEY_REPORT_ASYNC_TAG,
        E_IPJ_KEY_TAG_SELECT_FLAG,
        E_IPJ_KEY_TAG_OPERATION_ENABLE,
        E_IPJ_KEY_TAG_OPERATION,
        E_IPJ_KEY_INVENTORY_ROUND_TIMER_CTRL,
        E_IPJ_KEY_INVENTORY_ROUND_TIMER_MONITOR_MODE,
        E_IPJ_KEY_INVENTORY_ROUND_TIMER_CLOSE_DURATION,
        E_IPJ_KEY_TEST_MODE,
        E_IPJ_KEY_LOCK_PAYLOAD,
        E_IPJ_KEY_ACCESS_PASSWORD_PAYLOAD,
        E_IPJ_KEY_KILL_PASSWORD,
        E_IPJ_KEY_BLOCK_WRITE_OVERRIDE,
        E_IPJ_KEY_WRITE_DATA,
        E_IPJ_KEY_WRITE_BITS_48BIT,
        E_IPJ_KEY_TAG_OPERATION_STALL_TIMEOUT,
        E_IPJ_KEY_RETRY_COUNT,
        E_IPJ_KEY_CLEAR_TX_FREQUENCY_TABLE,
        /// <summary>
        /// GetAllKeys lists this key once for each value index, up to index 15.
        /// </summary>
        E_IPJ_KEY_ANTENNA_SEQUENCE,
        E_IPJ_KEY_ANTENNA_DWELL_LIST,
        E_IPJ_KEY_INVENTORY_SELECT_FLAG,
        E_IPJ_KEY_SELECT_ENABLE,
        E_IPJ_KEY_SELECT_MEM_BANK,
        E_IPJ_KEY_SELECT_POINTER,
        E_IPJ_KEY_SELECT_MASK_LENGTH,
        E_IPJ_KEY_SELECT_MASK_VALUE,
        E_IPJ_KEY_SELECT_TARGET,
        E_IPJ_KEY_SELECT_ACTION,
        E_IPJ_KEY_FAST_ID_ENABLE,
        E_IPJ_KEY_TAG_BUFFER_COUNT_MAXIMUM,
        E_IPJ_KEY_TAG_BUFFER_COUNT_NOTIFY_THRESHOLD,
        E_IPJ_KEY_REGION_CHANNEL_MASK,
        E_IPJ_KEY_RESET_COLD,
        /// <summary>
        /// The key listing that GetAllKeys returns contains no line for this key.
        /// </summary>
        E_IPJ_KEY_RESET_WARM,
        E_IPJ_KEY_MODE_INDICATION,
        E_IPJ_KEY_AUTOSTOP_TAG_COUNT,
        E_IPJ_KEY_READ_MEM_BANK,
        E_IPJ_KEY_READ_WORD_POINTER,
        E_IPJ_KEY_READ_WORD_COUNT
    }

    public enum ipj_report_action : uint
    {
        E_IPJ_REPORT_ACTION_TAG_OP_REPORTS = 1
    }

    public enum ipj_rflink_triggered_tag_operations : uint
    {
        E_IPJ_RFLINK_TAG_OPERATION_INVENTORY = 1,
        E_IPJ_RFLINK_TAG_OPERATION_ACCESS = 2
    }

    public enum ipj_tag_operations : uint
    {
        E_IPJ_TAG_OPERATION_READ_DATA = 1,
        E_IPJ_TAG_OPERATION_WRITE_DATA = 2,
        E_IPJ_TAG_OPERATION_WRITE_LOCK = 3,
        E_IPJ_TAG_OPERATION_KILL = 4
    }

    public enum ipj_selection_flag : uint
    {
        E_IPJ_SELECTION_FLAG_SELECTED_ASSERTED = 1
    }

    /// <summary>
    /// Fields that KEY_REPORT_CONTROL_TAG asks the reader to report.
    /// </summary>
    [Flags]
    public enum ReportTags : uint
    {
        /// <summary>
        /// Each flag is a separate power of two, so flags combine with OR. For example, EPC | RSSI
        /// | ANTENNA is 0x01 | 0x08 | 0x40 = 0x49.
        /// </summary>
        REPORT_TAGS_EPC = 0x01,
        REPORT_TAGS_TID = 0x02,
        REPORT_TAGS_PC = 0x04,
        REPORT_TAGS_RSSI = 0x08,
        REPORT_TAGS_PHASE = 0x10,
        REPORT_TAGS_CHANNEL = 0x20,
        REPORT_TAGS_ANTENNA = 0x40
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ipj_key_info
    {
    }

    /// <summary>
    /// The report structs below are read with Marshal.PtrToStructure; their layout is the one
    /// the native library fills (bool as a 4-byte int, byte arrays of a fixed 64 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ipj_bytes
    {
        public uint size;
        /// <summary>
        /// ByValArray with SizeConst 64 makes the marshaler copy exactly 64 bytes inline, whatever
        /// size holds, so the native size of ipj_bytes is fixed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] bytes;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ipj_tag
    {
        /// <summary>
        /// Each value is preceded by its has_ flag. Sequential layout keeps these pairs in
        /// declaration order, which must match the order the native library writes them in.
        /// </summary>
        public bool has_epc;
        public ipj_bytes epc;
        public bool has_tid;
        public ipj_bytes tid;
        public bool has_pc;
        public uint pc;
        public bool has_rssi;
        public int rssi;
        public bool has_phase;
        public int phase;
        public bool has_channel;
        public uint channel;
        public bool has_antenna;
        public uint antenna;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ipj_tag_operation_report
    {
        /// <summary>
        /// The error, operation type and operation data each have their own flag. The tag struct
        /// follows last and is embedded by value, so its whole layout counts toward this struct's
        /// size.
        /// </summary>
        public bool has_error;
        public ipj_error error;
        public bool has_tag_operation_type;
        public uint tag_operation_type;
        public bool has_tag_operation_data;
        public ipj_bytes tag_operation_data;
        public ipj_tag tag;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ipj_stop_report
    {
        /// <summary>
        /// A stop report carries only a result code.
        /// </summary>
        public ipj_error error;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct ipj_error_report
    {
        public ipj_error error;
    }
}
