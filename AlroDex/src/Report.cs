/*
 * Holds process-wide tag-reporting state in static fields: the two callbacks VelviVel.SetDelegate
 * installs, counters for reported tags and completed inventory rounds, a read/write activity flag,
 * and the fields of the latest tag. Each setter overwrites one field of reportTagEventData, so the
 * struct holds whatever was last written to each field. The counters and flag are volatile so a
 * write on one thread is seen by reads on another.
 */
using static AlroDex.VelviVel;

namespace AlroDex
{
    /// <summary>
    /// 实现C++的callback回调机制，主要原因每次回调数据要报告事件变量的变化
    /// </summary>
    public partial class Report
    {
        //设置回调函数
        public static CallBackReadTagData callbackreadtagdata;
        public static CallBackErrorCode callbackerrorcode;
      

        //判断是否有标签被报告,Tags Reported Event，返回标签
        public static volatile uint hasTagReportedEventData=0;

        //判断是否一次盘存被完成了,Inventory Round Completed Event，返回盘存次数
        public static volatile uint inventoryRoundCompletedEventData = 0;


        public struct ReportTagEvent
        {
            public string epc;
            public string rssi;
            public string pc;
            public string tid;
            public string data;
            public string channel;
            public string phase;
            public string antenna;
        }

        //保存报告的标签的标签返回值
        public static ReportTagEvent reportTagEventData;
        /// <summary>
        /// reportTagEventData is a static struct field, so these setters change it in place; a copy
        /// of the struct taken earlier does not see the change.
        /// </summary>
        public static void SetreportTagEventDataEPC(string epc) {
            reportTagEventData.epc = epc;
        }
        public static void SetreportTagEventDataPC(string pc)
        {
            reportTagEventData.pc = pc;
        }
        public static void SetreportTagEventDataTID(string tid)
        {
            reportTagEventData.tid = tid;
        }
        public static void SetreportTagEventDataDATA(string data)
        {
            reportTagEventData.data = data;
        }
        public static void SetreportTagEventDataCHANNEL(string channel)
        {
            reportTagEventData.channel = channel;
        }
        public static void SetreportTagEventDataPHASE(string phase)
        {
            reportTagEventData.phase = phase;
        }
        public static void SetreportTagEventDataANTENNA(string antenna)
        {
            reportTagEventData.antenna = antenna;
        }
        public static void SetreportTagEventDataRSSI(string rssi)
        {
            reportTagEventData.rssi = rssi;
        }


        //判断是否有读写操作发生
        public static volatile bool readTagData=false;


    }
}
