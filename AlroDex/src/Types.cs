namespace AlroDex
{
    /// <summary>
    /// Define the parameters of reader.
    /// </summary>
    public class Types
    {


        /// <summary>
        /// 定义端口的类型
        /// </summary>
        //端口类型
        public enum PortType : uint
        {
            PORT_TYPE_VCP = 0,   //串口
            PORT_TYPE_LAN = 1,   //以太网
            PORT_TYPE_TCP = 2,
            PORT_TYPE_UDP = 3,
            PORT_TYPE_USB = 4,       //usb串口
            PORT_TYPE_SPI = 5
        };

        //端口

        public enum UDPPort : int
        {
            /// <summary>
            /// Requests are broadcast to RemotePort. PortUDP binds its own port from its
            /// constructor argument.
            /// </summary>
            LocalPort = 60003,
            RemotePort = 60001,
            RemotePort1 = 60002
        };

        //波特率
        public enum BaudRateType : int
        {
            /// <summary>
            /// All three rates are 115200. BITS_PER_CHARACTER is used as SerialPort.DataBits.
            /// </summary>
            BAUD_RATE_MIN = 115200,
            BAUD_RATE_MAX = 115200,
            BAUD_RATE_RECOMMENDED = 115200,
            BITS_PER_CHARACTER = 8
        };

        //功率限制
        public enum SwitchType : int
        {
            //天线端口功率限制为ON或OFF
            TX_POWER_SWITCH_ON = 1,
            TX_POWER_SWITCH_OFF = 0
        };


        public enum MemBankType
        {
            /// <summary>
            /// Values are passed straight to the bank keys.
            /// </summary>
            MEM_RESERVED = 0,
            MEM_EPC = 1,
            MEM_TID = 2,
            MEM_USER = 3
        };

        public enum RegionType
        {
            REGION_ETSI_EN_302_208_V1_4_1 = 0,
            REGION_ETSI_EN_302_208_V1_2_1 = 1,
            REGION_FCC_CFR_47_15_C = 2,
            REGION_ARIB_STD_T89_DRAFT_REVISION_20130129 = 3,
            REGION_ACMA_LIPD_SPECIFICATION_VERSION_1_0 = 4,
            REGION_CANADA_RSS_210_ISSUE_8 = 5,
            REGION_CANADA_RSS_GEN_ISSUE_3 = 6,
            REGION_CANADA_RSS_210_ISSUE_8_1 = 7,
            REGION_CANADA_RSS_242_ISSUE_2 = 8,
            REGION_MKK1_ARIB_STD_T89 = 13,
            REGION_CHINA_840_845_MHZ = 21,
            REGION_CHINA_920_925_MHZ = 25,
            REGION_KOREA_917_923_MHZ_2012 = 26,
            REGION_KOREA_910_914_MHZ_2013 = 27,
            REGION_MKK3_ARIB_STD_T89 = 28,
            REGION_JAPAN_920_928_MHZ = 37,
            REGION_MKK4_ARIB_STD_T89 = 38,
            REGION_KOREA_917_920_MHZ_2003 = 39,
            REGION_ETSI_302_208_PT_2_REDUCED_EMISSIONS = 40,
            REGION_NORTH_AMERICA_915_MHZ = 41,
            REGION_NORTH_AMERICA_915_MHZ_HIGH_BAND = 42,
            REGION_NORTH_AMERICA_915_MHZ_LEGACY_2016_10_13 = 43,
            REGION_ANALYSIS_CAPTURE_SETUP = 53,
            REGION_JAPAN_916_921_MHZ_NO_LBT = 60,
            REGION_TRAFFIC_840_845_MHZ = 66,
            REGION_CUSTOM = 256,
            /// <summary>
            /// Alias of REGION_MKK3_ARIB_STD_T89, value 28.
            /// </summary>
            REGION_JAPAN_DEFAULT = REGION_MKK3_ARIB_STD_T89,

            REGION_INVALID = 0xFF

        };

        public enum RfMode : int
        {
            /// <summary>
            /// There is no value 3. SetRfMode accepts only 0 to 4.
            /// </summary>
            RFMODE0 = 0,
            RFMODE1 = 1,
            RFMODE2 = 2,
            RFMODE4 = 4,
            RFMODE1002 = 1002,
            RFMODE1001 = 1001,
            RFMODE2000 = 2000
        };

        public enum TargetType
        {
            /// <summary>
            /// Numbered one higher than SessionType: S0 is 1 here but 0 in SessionType.
            /// </summary>
            SL_FLAG = 0,
            SESSION_S0 = 1,
            SESSION_S1 = 2,
            SESSION_S2 = 3,
            SESSION_S3 = 4
        };

        public enum SessionType
        {
            SESSION_S0 = 0,
            SESSION_S1 = 1,
            SESSION_S2 = 2,
            SESSION_S3 = 3
        };

        public enum SearchMode
        {
            DUAL_TARGET_B_TO_A_SELECTEDFIRST = 0,
            DUAL_TARGET_B_TO_A_UNSELECTEDFIRST = 1,
            DUAL_TARGET = 2,
            SINGLE_TARGET = 3
        };

        public enum ActionType
        {
            //Matches assert inventory if tag matches select mask; deassert inventory if tag does not match mask
            ACTION_ASLINVA_DSLINVB = 0,
            // Matches assert inventory if tag matches select mask; do nothing if tag does not match select mask
            ACTION_ASLINVA_NOTHING = 1,
            //Matches do nothing if tag matches select mask; deassert inventory if tag does not match select mask
            ACTION_NOTHING_DSLINVB = 2,
            //Matches negate inventory flag if tag matches select mask; do nothing if tag does not match mask
            ACTION_NEGATE_NOTHING = 3,
            //Matches deassert inventory flag if tag matches select mask; assert inventory if tag does not match select mask
            ACTION_DSLINVB_ASLINVA = 4,
            //Matches deassert inventory flag if tag matches select mask; do nothing if tag does not match select mask
            ACTION_DSLINVB_NOTHING = 5,
            //Matches do nothing if tag matches select mask; assert inventory flag if tag does not match select mask
            ACTION_NOTHING_ASLINVA = 6,
            //Matches do nothing if tag matches select mask; negate inventory flag if tag does not match select mask            
            ACTION_NOTHING_NEGATE = 7
        };

        /// <summary>
        /// SetValue casts these numbers to ipj_key, so entries must stay in the same order as
        /// ipj_key. Inserting one shifts every later key. The names are also the keys stored in the
        /// XML file.
        /// </summary>
        public enum KeyValueType
        {
            KEY_PROFILE_ID, //Gen2 RF Profile ID  
            KEY_ANTENNA_CONFIG, // Antenna Port Configuration           
            KEY_WRITE_MEM_BANK, // Write Memory Bank  
            KEY_WRITE_WORD_POINTER, // Word Address to Write  
            KEY_WRITE_WORD_COUNT, // Word Count to Write 
            KEY_START_ANTENNA_POWER,   // 起始天线功率是 2000 如果天线输出十分之一Watt，这个值就可以设 10000
            KEY_END_ANTENNA_POWER, // 结束天线功率 2500

            //----------------------Application Control-------------  
            KEY_APPLICATION_VERSION,// Application Firmware Version  
            KEY_CPU_USED_PERCENT,//CPU Usage in Percent * 100 

            //-------------------Configuration Control----------------  
            KEY_REGION_ID,// Region ID  选择区域  
            KEY_REGION_ON_TIME_NOMINAL, // Region on Time for repeated channel activation （ms），1800      
            KEY_REGION_ON_TIME_ACCESS,  // Region on Time for activation with access commands (ms)          
            KEY_REGION_OFF_TIME,// Region off Time which divides equation on time      
            KEY_REGION_OFF_TIME_SAME_CHANNEL, //Dwell time for channel to remain same, logically equals on time if equal to length of channel table, can't be used with random hop频道仍然使用相同时间  
            KEY_REGION_START_FREQUENCY_KHZ, //Offset of the frequency used for channel table after channel table has been sorted, use for spur avoidance  
            KEY_REGION_CHANNEL_SPACING_KHZ, //Offset used for between channels after table has been sorted  
            KEY_REGION_RANDOM_HOP,  //Do a random hop whenever going to a new channel必须在跳转至新频道的偏频函数里添加随机工具类  
            KEY_REGION_INDY_PLL_R_DIVIDER, //PLL R Divider  
            KEY_REGION_CHANNEL_TABLE, //Channel Table (get only)  
            KEY_REGION_CHANNEL_TABLE_SIZE, //Number of entries in channel table (get only)  
            KEY_REGION_RF_FILTER,  //RF Filter to use
            KEY_LBT_ENABLED,    //Enable or disable the LBT功能屏蔽或启用低于阈值的LBT  
            KEY_LBT_TRESHOLD,//LBT trigger threshold value  
            KEY_ANTENNA_DETECT_MODE, //Antenna detect mode   
            KEY_ANTENNA_DETECT_THRESHOLD_MW, //Antenna detect high power threshold   
            KEY_ANTENNA_TX_POWER,  //天线功率//Antenna transmit power  
            KEY_RF_MODE, // (RFMode)
            KEY_INVENTORY_SESSION,  //Inventory Session
            KEY_INVENTORY_SEARCH_MODE,//Search **Flag/Action  

            //--------------------Inventory Control---------------  
            KEY_INVENTORY_WEAK_SELECT_CHANNEL, //Find channel with least OOR time点偏置表通道偏弱  
            KEY_INVENTORY_REPEATED_TAG_INTERVAL,  //Minimum interval for same EPC to be reported标签重复的间隔设置  
            KEY_INVENTORY_TIMED_METRICS_INTERVAL,  //Interval for timed metrics盘存统计设置的间隔  

            //--------------------Accesses-----------------------  
            KEY_ACCESS_PASSWORD, //Password to use for access commands访问命令密码  
            KEY_ACCESS_RETRIES,    //访问命令重试 Access Retry Count  
            KEY_ACCESS_SET_MODE, // 访问命令模式

            //----------------Button Guard Input-------------------  
            KEY_BUTTONGUARD_INPUT_VALUE, //Button Guard Input   按钮防护输入

            //----------------------GPI-------------------------------------
            KEY_GPI_VALUE, //GPI Value

            //----------------------GPO ---------------------------  
            KEY_GPO_REFRESH, //Force GPO Refresh  （刷新）
            KEY_GPO_ALL, //GPO Control   
            KEY_GPO_VALUE, //GPO Set / Get   
            KEY_GPO_CONTROL, //GPO Control Mode  
            KEY_GPO_PULSE_WIDTH, //GPO Min Pulse Width  
            KEY_GPO_AUTO_LBT, //GPO Enable For Auto/LBT

            //----------Reader Configuration---------- 
            //This controls whether non-LLRP events are transmitted as asynchronous messages on both
            //the UART and Ethernet host interfaces. This control has no effect on Tag TLVs
            KEY_REPORT_CONTROL_EVENT,//Report Control Event(s)  

            //This configures each Tag set into the TagReadData TLV, an event stream TLV that is
            //sent asynchronously from the module to the host controller
            KEY_REPORT_CONTROL_TAG, //Report Control Tag(s)  

            //This controls whether Tag events are sent asynchronously on macErrorInd.
            KEY_REPORT_ASYNC_TAG,// Report Delivery for Tag Events;无异步报告生成  

            //----------------Tag Access-------------------  
            KEY_TAG_SELECT_FLAG, //Select Flag for Inventory  
            KEY_TAG_OPERATION_ENABLE,// Enable Bitfield for Tag operation  （确保天线端口始终处于活动状态）
            KEY_TAG_OPERATION, //Tag Operation to perform  （ 执行标签操作）

            //Remote Control for Inventory round timer close/reopen based on proxy tag count over
            // iRiConfigGet()/iRiConfigSet()/iRiConfigConfirm()  
            KEY_INVENTORY_ROUND_TIMER_CTRL, // Inventory Round Timer Control  

            //Remote Control for Inventory round timer configuration values,.i.e. eventual monitoring
            //  mode changes after the close in iRiConfigGet()/iRiConfigSet()/iRiConfigConfirm()  
            KEY_INVENTORY_ROUND_TIMER_MONITOR_MODE, //Inventory Round Timer Monitoring Mode  
            KEY_INVENTORY_ROUND_TIMER_CLOSE_DURATION,  //Duration to close the Inventory Round Timer (ms)  

            KEY_TEST_MODE,              //Booleans for Enabling/Disabling Test Mode  
            KEY_LOCK_PAYLOAD,           //Actions and fields to be written to Gen2 Lock Command  
            KEY_ACCESS_PASSWORD_PAYLOAD, //Actions and fields to be written to Gen2 AccessPwd    Command  
            KEY_KILL_PASSWORD,           //Fields to be written to Gen2 KillPwd Command  

            KEY_BLOCK_WRITE_OVERRIDE,   //Whether or not to Override Write  
            KEY_WRITE_DATA,             //Data to write  
            KEY_WRITE_BITS_48BIT,           // WORDS to Write saturate at 32 words to not blow RSSI  

            KEY_TAG_OPERATION_STALL_TIMEOUT, //Tag operation stall timeout (ms)  
            KEY_RETRY_COUNT,                //Tag Operation Retry Count  (标签操作重试次数)
            KEY_CLEAR_TX_FREQUENCY_TABLE,   //Clear the Transmit Frequency Table  



            KEY_ANTENNA_SEQUENCE,   //Physical Antenna Sequence     
            KEY_ANTENNA_DWELL_LIST, //Individual dwell time for each antenna  
            KEY_INVENTORY_SELECT_FLAG,  //Use Select in Inventory  

            KEY_SELECT_ENABLE, //Enable/Disable Select Parameters 开启/关闭盘存
            KEY_SELECT_MEM_BANK, //Memory Bank for Select Command Parameters选择操作Bank
            KEY_SELECT_POINTER, //Pointer为地址
            KEY_SELECT_MASK_LENGTH, //盘存选中匹配的长度
            KEY_SELECT_MASK_VALUE, //盘存选中匹配的地址
            KEY_SELECT_TARGET, //Gen2 Target
            KEY_SELECT_ACTION, //Matching and non matching actions for Target Select

            KEY_FAST_ID_ENABLE, //Fast ID Enable 开启快速ID

            //Firmware tag buffer configuration. The host can complete a round trip into the
            //firmware in less time than it meets the firmware's internal delay requirement for
            //starting the next command. This "extra" time is a countdown timer that processes the
            //tag automatically.
            KEY_TAG_BUFFER_COUNT_MAXIMUM,//等待tag缓冲区攒满标签后一起自动处理也就是攒满后输出
            KEY_TAG_BUFFER_COUNT_NOTIFY_THRESHOLD, //预留扩展

            KEY_REGION_CHANNEL_MASK, //Bit mask of channels from offset frequency列出artificial region offset后偏移表的状态，0或1.
            KEY_RESET_COLD,            //Perform a cold reset reset  
            KEY_RESET_WARM,               //Perform a warm reset    
            KEY_MODE_INDICATION          //mode = 5
        }

        /// <summary>
        /// 用于reset的方式，官方说明只有0是可以用的，其他的用不了
        /// </summary>
        public enum ResetType
        {
            /// <summary>
            /// Disconnect always uses WARM_RESET.
            /// </summary>
            WARM_RESET = 0,
            COLD_RESET = 1
        }


    }
}
