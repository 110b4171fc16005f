/*
 * Drives a card terminal over a serial port or a socket through one shared DataPackage, which each
 * public method opens, uses and closes again. Single commands go out with no payload or a short
 * one. Bulk uploads of configuration, subsidies, the blacklist and an upgrade patch cut a byte
 * array into PACK_DSIZE chunks, number each chunk with a 16-bit index, and finish with an empty
 * frame. Consumption records come back page by page until an empty page arrives, and are stored
 * through the BLL classes. Progress text goes to the BackgroundWorker given to the third
 * constructor, so methods that report must run on an instance built with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BrariFen.Protocol.Device;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using System.ComponentModel;
using BrariFen.Protocol.Consume.Data;
using BrariFen.Utils;

namespace BrariFen.Protocol.Consume
{
    /// <summary>
    /// Holds a single DataPackage for the whole instance, so repeated calls reuse the same device
    /// settings and target machine, each call doing its own open and close.
    /// </summary>
    class ConsumeService
    {
        /// <summary>
        /// Receives progress reports. The first two constructors leave it null, so those instances
        /// can only use methods that never report, such as SearchMachine, TestConnect(out string)
        /// and the false-flag overloads of ClearRecord and SetBatchBackList.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Framing layer over the chosen device. It carries the password and, with the
        /// serial-number constructors, the target serial number; SearchMachine reads SerialNo back
        /// from it.
        /// </summary>
        private DataPackage dataPackage;

        /// <summary>
        /// Builds a service with no serial number, as SearchMachine needs to find one. ConnType.COM
        /// selects a serial-port device, and any other value a socket device; both get the same
        /// portName and port pair.
        /// </summary>
        public ConsumeService(Global.ConnType type, string portName, int port, int pwd)
        {
            if (type == Global.ConnType.COM)
            {
                this.dataPackage = new DataPackage(new SerialPortDevice(portName, port), pwd);
            }
            else
            {
                this.dataPackage = new DataPackage(new SocketDevice(portName, port), pwd);
            }
        }

        /// <summary>
        /// Same device choice as above, but it addresses a known serial number. No worker is
        /// stored, so the reporting methods need the next constructor.
        /// </summary>
        public ConsumeService(Global.ConnType type, ushort serialNo, string portName, int port, int pwd)
        {
            if (type == Global.ConnType.COM)
            {
                this.dataPackage = new DataPackage(new SerialPortDevice(portName, port), serialNo, pwd);
            }
            else
            {
                this.dataPackage = new DataPackage(new SocketDevice(portName, port), serialNo, pwd);
            }
        }

        /// <summary>
        /// Constructor for the operations that report progress. The worker must have
        /// WorkerReportsProgress enabled, otherwise BackgroundWorker.ReportProgress throws
        /// InvalidOperationException.
        /// </summary>
        public ConsumeService(Global.ConnType type, ushort serialNo, string portName, int port, int pwd
            , BackgroundWorker worker)
        {
            if (type == Global.ConnType.COM)
            {
                this.dataPackage = new DataPackage(new SerialPortDevice(portName, port), serialNo, pwd);
            }
            else
            {
                this.dataPackage = new DataPackage(new SocketDevice(portName, port), serialNo, pwd);
            }

            this.worker = worker;
        }

        /// <summary>
        /// Sends the search command with no payload, then copies the serial number that DataPackage
        /// holds afterwards. serialNo is copied even when the command failed, so it is meaningful
        /// only when true is returned.
        /// </summary>
        public bool SearchMachine(out ushort serialNo)
        {
            serialNo = 0;
            int ret = 0;
            byte[] rec;
            bool success = true;

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                // CloseDevice is called even on this failure path before returning false.
                this.dataPackage.CloseDevice();
                return false;
            }
            
            ret = this.dataPackage.SendData(DataPackage.CMD_SEHCHING, null, 0, 0, out rec);
            success = ret == Error.SUCCESS;
            serialNo = this.dataPackage.SerialNo;
            this.dataPackage.CloseDevice();

            return success;
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <returns></returns>
        public bool TestConnect()
        {
            // i counts the reported steps and is passed as the percentProgress argument, so
            // handlers receive a step number (0, 1, 2…) rather than a percentage; the same holds
            // in every reporting method below.
            int ret = Error.SUCCESS,i = 0;
            byte[] rec;
            bool success = true;

            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++,"尝试连接机器失败");
                return false;
            }

            // The reply is not inspected; only the status code decides the outcome.
            ret = this.dataPackage.SendData(DataPackage.CMD_TEST_CONNECT, null, 0, 0, out rec);
            if (ret == Error.SUCCESS)
            {
                worker.ReportProgress(i++, "测试连接成功");
            }
            else
            {
                worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
            
        }

        /// <summary>
        /// Silent variant that needs no worker. msg stays empty on success and otherwise holds the
        /// text of the last failing step, so a send error after an open error replaces the open
        /// error's text.
        /// </summary>
        public void TestConnect(out string msg)
        {
            int ret = Error.SUCCESS;
            msg = "";
            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                msg = Error.GetErrorMsg(ret);
            }
            byte[] rec;
            ret = this.dataPackage.SendData(DataPackage.CMD_TEST_CONNECT, null, 0, 0, out rec);
            if (ret != Error.SUCCESS)
            {
                msg = Error.GetErrorMsg(ret);
            }
            this.dataPackage.CloseDevice();
        }

        public bool SyncSysTime()
        {
            // The local clock is taken before connecting and formatted in the layout that
            // DateUtils.GetDateTime turns into the payload bytes, so this format string and that
            // parser must agree.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            byte[] syncTimeBytes = DateUtils.GetDateTime(now);

            int ret = Error.SUCCESS, i = 0;
            bool success = true;

            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i, "尝试连接机器失败");
                return false;
            }
            worker.ReportProgress(i++, "尝试连接机器成功");

            worker.ReportProgress(i++, "开始同步时间");
            byte[] rec;
            // The time bytes are the whole payload, sent with index bytes 0 and 0.
            ret = this.dataPackage.SendData(DataPackage.CMD_SYNC_TIME, syncTimeBytes, 0, 0, out rec);
            if (ret == Error.SUCCESS)
            {
                worker.ReportProgress(i++, "同步时间成功");
            }
            else
            {
                worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }

        /// <summary>
        /// Sends CMD_CLEAR with no payload, following the same connect, send, report and close
        /// steps as SyncSysTime.
        /// </summary>
        public bool Clear()
        {
            int ret = Error.SUCCESS, i = 0;
            bool success = true;

            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i, "尝试连接机器失败");
                return false;
            }
            worker.ReportProgress(i++, "尝试连接机器成功");

            worker.ReportProgress(i++, "开始发送初始化机器命令");
            byte[] rec;
            ret = this.dataPackage.SendData(DataPackage.CMD_CLEAR, null, 0, 0, out rec);
            if (ret == Error.SUCCESS)
            {
                worker.ReportProgress(i++, "发送初始化机器命令成功");
            }else
            {
                worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }
        /// <summary>
        /// 21号命令
        /// </summary>
        /// <returns></returns>
        public bool ClearRecord()
        {
            return ClearRecord(true);
        }

        /// <summary>
        /// When isHite is false every ReportProgress call is skipped, so this overload can run on
        /// an instance without a worker. The parameterless overload passes true.
        /// </summary>
        public bool ClearRecord(bool isHite)
        {
            int ret = Error.SUCCESS, i = 0;
            bool success = true;
            if (isHite)
            {
                worker.ReportProgress(i++, "正在尝试连接机器");
            }

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                if (isHite)
                {
                    worker.ReportProgress(i, "尝试连接机器失败");
                }
                return false;
            }
            if (isHite)
            {
                worker.ReportProgress(i++, "尝试连接机器成功");
                worker.ReportProgress(i++, "开始发送初始化机器命令");
            }
            byte[] rec;
            // The command has no payload and index 0; only the status code matters.
            ret = this.dataPackage.SendData(DataPackage.CMD_CLEAR_RECORD, null, 0, 0, out rec);
            if (ret == Error.SUCCESS)
            {
                if (isHite)
                {
                    worker.ReportProgress(i++, "发送初始化机器命令成功");
                }
            }
            else
            {
                if (isHite)
                {
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                }
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }
        /// <summary>
        /// 回收系统信息 
        /// </summary>
        /// <param name="systemInfo"></param>
        /// <returns></returns>
        public bool getSystemInfo(out MachineSystemInfo systemInfo)
        {
            systemInfo = null;
            int ret = Error.SUCCESS, i = 0;
            byte[] rec;
            bool success = true;
            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++, "尝试连接机器失败");
                return false;
            }

            worker.ReportProgress(i++, "尝试连接机器成功");

            worker.ReportProgress(i++, "开始回收系统信息");

            // Exceptions from the send and from parsing a short or malformed reply are caught
            // alike, reported as EXCEPTION_WRITE_DATA, and the device is still closed afterwards.
            try
            {
                ret = this.dataPackage.SendData(DataPackage.CMD_TEST_CONNECT, null, 0, 0, out rec);

                if (ret == Error.SUCCESS)
                {
                    systemInfo = MachineSystemInfoData.BytesToEntity(rec);
                    worker.ReportProgress(i++, "回收系统信息成功");
                }
                else
                {
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }
            }
            catch
            {
                ret = Error.EXCEPTION_WRITE_DATA;
                worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }

        /// <summary>
        /// Gathers one machine's settings from the BLL layer and serialises them by machine type.
        /// Each BLL call signals failure through a non-empty msg; the code then throws a bare
        /// Exception so one catch handles every case, keeping the BLL text, or e.Message when msg
        /// is still empty. Returns null on error or when Type is none of CONSUME, SUBSIDY or
        /// RECHARGE.
        /// </summary>
        private byte[] getMachineConfigBytes(out string msg,int machineId)
        {
            msg = "";
            byte[] machineConfigBytes = null;

            try
            {
                MachineInfo machine = new MachineBLL().GetData(out msg, machineId);
                if (msg != "")
                {
                    throw new Exception();
                }

                InitData initData = new InitDataBLL().GetInitData(out msg);
                if (msg != "")
                {
                    throw new Exception();
                }

                MachineConfig config = new MachineConfigBLL().GetDataByMachineId(out msg, machineId);
                if (msg != "")
                {
                    throw new Exception();
                }

                List<Code.Entity.Operator> opertorList = new OperatorBLL().GetListByMachineId(out msg, machineId);
                if (msg != "")
                {
                    throw new Exception();
                }

                // The three type checks are separate ifs; a machine has one Type, so at most one
                // branch builds the bytes.
                if (machine.Type == (int)Global.MachineType.CONSUME)
                {
                    List<TimeSection> consumeTimesectionList = new TimeSectionBLL().GetListByMachineId(out msg, machineId);
                    if (msg != "")
                    {
                        throw new Exception();
                    }

                    // Each optional table is loaded only when its config flag equals 1; otherwise
                    // null goes to ConsumeEntityToBytes for that section.
                    Dictionary<int, List<MachineLimit>> limitDic = null;
                    if (config.IsLimitAmtCount == 1)
                    {
                        limitDic = new MachineLimitBLL().GetDicByMachineId(out msg, machineId);
                        if (msg != "")
                        {
                            throw new Exception();
                        }
                    }

                    List<MachineBalanceLimit> balanceLimitList = null;
                    if (config.IsMinLimitAmt == 1)
                    {
                        balanceLimitList = new MachineBalanceLimitBLL().GetListByMachineId(out msg, machineId);
                        if (msg != "")
                        {
                            throw new Exception();
                        }
                    }

                    List<DiscountInfo> discountList = null;

                    if (config.IsDiscount == 1)
                    {
                        discountList = new DiscountBLL().GetDataByMachineId(out msg, machineId);
                        if (msg != "")
                        {
                            throw new Exception();
                        }
                    }

                    machineConfigBytes = MachineConfigData.ConsumeEntityToBytes(initData,config, opertorList, consumeTimesectionList,limitDic,balanceLimitList,discountList);

                    if (msg != "")
                    {
                        throw new Exception();
                    }
                    
                }

                if (machine.Type == (int)Global.MachineType.SUBSIDY)
                {
                    machineConfigBytes = MachineConfigData.SubsidyEntityToBytes(initData, config, opertorList);
                }

                // Recharge machines also need the global card settings. Giving rules are loaded
                // only when IsGivingRule is 1 and are passed as null otherwise.
                if (machine.Type == (int)Global.MachineType.RECHARGE)
                {
                    CardSetting cardSetting = new CardSettingBLL().GetData(out msg);
                    if (msg != "")
                    {
                        throw new Exception();
                    }

                    Dictionary<int, List<GivingInfo>> givingDic = null;
                    if (cardSetting.IsGivingRule == 1)
                    {
                        givingDic = new GivingBLL().GetList(out msg);
                        if (msg != "")
                        {
                            throw new Exception();
                        }
                    }
                    machineConfigBytes = MachineConfigData.RechagEntityToBytes(initData, cardSetting, config, opertorList, givingDic);
                }
            }
            catch(Exception e)
            {
                // A BLL message set before the throw is kept; e.Message fills msg only for
                // exceptions that carried no BLL text.
                if (msg == "")
                {
                    msg = e.Message;
                }
            }

            return machineConfigBytes;
        }

        /// <summary>
        /// Uploads the serialised configuration in indexed chunks. Taking PACK_DSIZE as 100, 250
        /// bytes give cycleNum 3: frames 0, 1 and 2 carry 100, 100 and 50 bytes, and an empty frame
        /// with index 3 closes the transfer. An empty configuration gives cycleNum 0, so no frame
        /// is sent and success is reported.
        /// </summary>
        public bool SetConfigInfo( int machineId)
        {
            int ret = Error.SUCCESS, i = 0;
            int fullLen = 0, idx = 0, cycleNum = 1, len = 0;
            bool success = true;
            byte[] rec;
            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++, "尝试连接机器失败");
                return false;
            }

            worker.ReportProgress(i++, "尝试连接机器成功");

            string msg = "";
            
            try
            {

                byte[] machineConfigData = getMachineConfigBytes(out msg,machineId);
                // A non-empty msg is rethrown with its text so the catch below can show it as it
                // is.
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                fullLen = machineConfigData.Length;
                // Ceiling division, so a partial last chunk still gets its own frame.
                if (machineConfigData.Length % DataPackage.PACK_DSIZE == 0)
                {

                    cycleNum = machineConfigData.Length / DataPackage.PACK_DSIZE;

                }
                else
                {

                    cycleNum = (machineConfigData.Length / DataPackage.PACK_DSIZE) + 1;

                }
                worker.ReportProgress(i++, "开始下发系统参数");
                for (idx = 0; idx < cycleNum; idx++)
                {
                    len = DataPackage.PACK_DSIZE;

                    // Only the last chunk can be shorter; when this chunk's end would pass
                    // fullLen, len shrinks to the bytes remaining.
                    if (fullLen < DataPackage.PACK_DSIZE * (idx + 1))
                    {
                        len = fullLen - DataPackage.PACK_DSIZE * idx;
                    }

                    byte[] sendBytes;

                    // Here len is always positive, because the loop runs only when fullLen is
                    // above 0. The null branch matters in the methods below, where an empty
                    // payload still runs one iteration.
                    if (len > 0)
                    {
                        sendBytes = BytesUtils.GetRange(machineConfigData, DataPackage.PACK_DSIZE * idx, len);
                    }
                    else
                    {
                        sendBytes = null;
                    }
                    byte idxHigh, idxLow;
                    // The chunk index travels as two bytes split from a UInt16, so an index above
                    // 65535 would wrap.
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);

                    ret = this.dataPackage.SendData(DataPackage.CMD_SET_PROFILE, sendBytes, idxHigh, idxLow, out rec);

                    // The first failed chunk stops the upload. ret is then not SUCCESS, so the
                    // closing frame is skipped and the error text is reported.
                    if (ret != Error.SUCCESS)
                    {

                        break;

                    }
                }

                // After a complete loop idx equals cycleNum, so the empty closing frame carries
                // the index after the last data chunk.
                if (fullLen > 0 && ret == Error.SUCCESS)
                {
                    byte idxHigh, idxLow;
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);
                    ret = this.dataPackage.SendData(DataPackage.CMD_SET_PROFILE, null, idxHigh, idxLow, out rec);
                }

                if (ret == Error.SUCCESS)
                {
                    worker.ReportProgress(i++, "下发系统参数成功");

                }
                else
                {
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }

            }
            catch
            {
                // msg is set only when loading the configuration failed, and that text is shown.
                // Otherwise the exception came from the transfer itself and is reported as
                // EXCEPTION_WRITE_DATA.
                if (msg == "")
                {
                    ret = Error.EXCEPTION_WRITE_DATA;
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }
                else
                {
                    worker.ReportProgress(i++, msg);
                    success = false;
                }
            }
            this.dataPackage.CloseDevice();
            return success;
        }

        /// <summary>
        /// Downloads consumption records page by page, each request carrying its page index. A
        /// reply is cut into UNIT_SIZE records; integer division drops any trailing partial record.
        /// Records are saved in one batch and then applied to each card's balance. Paging stops on
        /// a transport error, an empty reply or a non-empty msg. Example: pages 0 and 1 hold data
        /// and page 2 is empty, so idx ends at 3.
        /// </summary>
        public bool GetBatchOperateMachine()
        {
            int ret = Error.SUCCESS, i = 0, total = 0;
            int unitSize = OperateMachineData.UNIT_SIZE;
            bool success = true;

            string msg = "";
            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++, "尝试连接机器失败");
                return false;
            }
            worker.ReportProgress(i++, "尝试连接机器成功");

            try
            {
                worker.ReportProgress(i++, "开始回收消费记录");

                int idx = 0;
                byte[] rec;

                do
                {
                    byte idxHigh, idxLow;
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);

                    ret = this.dataPackage.SendData(DataPackage.CMD_GET_OPERATE_MACHINE, null, idxHigh, idxLow, out rec);

                    // rec is inspected only after ret is checked; the loop condition below relies
                    // on the same short-circuit order.
                    if (ret == Error.SUCCESS && rec.Length != 0)
                    {
                        int recCount = rec.Length / unitSize;
                        
                        List<Code.Entity.OperateMachine> operateMachineList = new List<Code.Entity.OperateMachine>();

                        for (int j = 0; j < recCount; j++)
                        {
                            byte[] temp = BytesUtils.GetRange(rec, j * unitSize, unitSize);
                            Code.Entity.OperateMachine operateMachine = OperateMachineData.BytesToEntity(temp);
                            operateMachineList.Add(operateMachine);
                        }
                        OperateMachineBLL operateMachineBll = new OperateMachineBLL();
                        // BatchSave updates total through ref, and that value is what every
                        // closing message reports, including the partial counts after a failure.
                        operateMachineBll.BatchSave(out msg, operateMachineList, worker, ref total);
                        // Card balances are updated only after the batch is saved. The first
                        // Update error keeps its msg and stops the loop.
                        if (msg == "")
                        {
                            PersonBLL personBll = new PersonBLL();
                            foreach (Code.Entity.OperateMachine operateMachine in operateMachineList)
                            {
                                personBll.Update(out msg, operateMachine.CardNum, operateMachine.PersonalLessAmt, false);
                                if (msg != "")
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // idx also advances past the empty page, which is why the acknowledgement
                    // below uses the index after it.
                    idx++;
                } while (ret == Error.SUCCESS && rec.Length != 0 && msg == "");


                if (ret == Error.SUCCESS && msg == "")
                {
                    byte idxHigh, idxLow;
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);
                    // Acknowledges the finished download with the SendData overload that takes no
                    // reply buffer. Its return value is not used before the success message.
                    this.dataPackage.SendData(DataPackage.CMD_GET_OPERATE_MACHINE, null, idxHigh, idxLow);
                    worker.ReportProgress(i++, "回收成功,已接收" + total + "条记录");
                }
                else
                {
                    // A msg from BatchSave or PersonBLL.Update takes precedence over the transport
                    // error text.
                    if (msg != "")
                    {
                        worker.ReportProgress(i++, msg + ",成功回收" + total + "条记录");
                    }
                    else
                    {
                        worker.ReportProgress(i++, Error.GetErrorMsg(ret) + ",成功回收" + total + "条记录");
                    }
                    success = false;
                }
            }
            catch
            {
                ret = Error.EXCEPTION_WRITE_DATA;
                worker.ReportProgress(i++, Error.GetErrorMsg(ret) + ",成功回收" + total + "条记录");
                success = false;
            }
            finally
            {
                // CloseDevice runs in finally, covering both the normal path and any exception
                // leaving the try.
                this.dataPackage.CloseDevice();
            }
            return success;
        }

        /// <summary>
        /// Uploads the currently valid subsidy list with the same chunk-and-close framing as
        /// SetConfigInfo. For an empty list cycleNum stays 1, so one iteration sends a null payload
        /// with index 0. Because fullLen is 0, no closing frame follows, and the device still
        /// receives one empty frame.
        /// </summary>
        public bool SetSubsidyInfo()
        {
            int ret = Error.SUCCESS, i = 0;
            int fullLen = 0, idx = 0, cycleNum = 1, len = 0;
            bool success = true;

            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++, "尝试连接机器失败");
                return false;
            }

            worker.ReportProgress(i++, "尝试连接机器成功");

            string msg = "";

            try
            {

                List<Subsidy> subsidyList = new SubsidyBLL().GetValidList(out msg);
                if (msg != "")
                {
                    throw new Exception(msg);
                }
                // The subsidy entities are turned into one flat byte array before chunking; its
                // length alone drives the frame count.
                byte[] subsidyData = SubsidyData.EntityToBytes(subsidyList);

                fullLen = subsidyData.Length;

                byte[] rec;

                // cycleNum is recomputed only for non-empty data, leaving the initial 1 otherwise.
                if (fullLen > 0)
                {
                    if (subsidyData.Length % DataPackage.PACK_DSIZE == 0)
                    {

                        cycleNum = subsidyData.Length / DataPackage.PACK_DSIZE;

                    }
                    else
                    {

                        cycleNum = (subsidyData.Length / DataPackage.PACK_DSIZE) + 1;

                    }
                }

                worker.ReportProgress(i++, "开始下发补贴信息");

                for (idx = 0; idx < cycleNum; idx++)
                {

                    len = DataPackage.PACK_DSIZE;

                    if (fullLen < DataPackage.PACK_DSIZE * (idx + 1))
                    {
                        len = fullLen - DataPackage.PACK_DSIZE * idx;
                    }

                    byte[] sendBytes;

                    if (len > 0)
                    {
                        sendBytes = BytesUtils.GetRange(subsidyData, DataPackage.PACK_DSIZE * idx, len);
                    }
                    else
                    {
                        sendBytes = null;
                    }
                    byte idxHigh, idxLow;
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);
                    ret = this.dataPackage.SendData(DataPackage.CMD_SEND_SUBSIDY_INFO, sendBytes, idxHigh, idxLow, out rec);

                    if (ret != Error.SUCCESS)
                    {

                        break;

                    }
                }

                if (fullLen > 0 && ret == Error.SUCCESS)
                {
                    byte idxHigh, idxLow;
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);
                    // The closing frame uses the overload without a reply buffer, and its status
                    // still decides success.
                    ret = this.dataPackage.SendData(DataPackage.CMD_SEND_SUBSIDY_INFO, null, idxHigh, idxLow);
                }

                if (ret == Error.SUCCESS)
                {
                    worker.ReportProgress(i++, "下发补贴信息成功");

                }
                else
                {
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }

            }
            catch
            {

                // A non-empty msg means GetValidList failed and its text is shown; otherwise the
                // failure is reported as EXCEPTION_WRITE_DATA.
                if (msg == "")
                {
                    ret = Error.EXCEPTION_WRITE_DATA;
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }
                else
                {
                    worker.ReportProgress(i++, msg);
                    success = false;
                }
            }
            this.dataPackage.CloseDevice();
            return success;
        }

        /// <summary>
        /// Sends CMD_CLEAR_SUBSIDY with no payload, reporting the same connect, send and result
        /// steps as Clear.
        /// </summary>
        public bool ClearSubsidy()
        {
            int ret = Error.SUCCESS, i = 0;
            bool success = true;

            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++, "尝试连接机器失败");
                return false;
            }
            worker.ReportProgress(i++, "尝试连接机器成功");

            worker.ReportProgress(i++, "开始发送清空补贴命令");
            byte[] rec;
            ret = this.dataPackage.SendData(DataPackage.CMD_CLEAR_SUBSIDY, null, 0, 0, out rec);
            if (ret == Error.SUCCESS)
            {
                worker.ReportProgress(i++, "发送清空补贴命令成功");
            }
            else
            {
                worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }

        /// <summary>
        /// Blacklists one card number. BitConverter.GetBytes turns the uint into four bytes in the
        /// platform's byte order, low byte first on little-endian hardware. Those bytes are the
        /// whole payload, sent with index 0. Exceptions are reported as EXCEPTION_READ_DATA.
        /// </summary>
        public bool SetBackList(uint backList)
        {
            int ret = Error.SUCCESS, i = 0;
            bool success = true;
            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++, "尝试连接机器失败");
                return false;
            }
            worker.ReportProgress(i++, "尝试连接机器成功");
            try
            {
                byte[] bytes = BitConverter.GetBytes(backList);
                worker.ReportProgress(i++, "开始下发黑名单");
                byte[] rec;
                ret = this.dataPackage.SendData(DataPackage.CMD_SET_BACK_LIST, bytes, 0, 0, out rec);
                if (ret == Error.SUCCESS)
                {
                    worker.ReportProgress(i++, "下发黑名单成功");
                }
                else
                {
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }
            }
            catch
            {
                ret = Error.EXCEPTION_READ_DATA;
                worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }

        public bool SetBatchBackList()
        {
            return SetBatchBackList(true);
        }
        /// <summary>
        /// Sends the whole blacklist. Each card number adds four BitConverter bytes, so 300 numbers
        /// make 1200 bytes, which are chunked and closed with an empty frame as in SetConfigInfo.
        /// An empty list keeps cycleNum at 1 and sends one empty frame with index 0. With isHint
        /// false no progress is reported, so no worker is needed.
        /// </summary>
        public bool SetBatchBackList(bool isHint)
        {
            string msg = "";
            int ret = Error.SUCCESS, i = 0,idx = 0,cycleNum = 1,fulLen = 0;
            bool success = true;
            if (isHint)
            {
                worker.ReportProgress(i++, "正在尝试连接机器");
            }

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                if (isHint)
                {
                    worker.ReportProgress(i++, "尝试连接机器失败");
                }
                return false;
            }
            if (isHint)
            {
                worker.ReportProgress(i++, "尝试连接机器成功");
            }
            try
            {
                List<uint> msgList = new BackListBLL().GetBackCardNum(out msg);
                if (msg != "")
                {
                    throw new Exception();
                }

                List<byte> bytesList = new List<byte>();

                // idx serves here as the list index and is reset to 0 by the send loop below.
                for (idx = 0;idx < msgList.Count; idx++)
                {
                    bytesList.AddRange(BitConverter.GetBytes(msgList[idx]));
                }

                byte[] bytes = bytesList.ToArray();

                fulLen = bytesList.Count;

                if (fulLen > 0)
                {
                    // Ceiling division, written inline; it runs only for non-empty data, so
                    // cycleNum keeps its initial 1 for an empty list.
                    cycleNum = fulLen % DataPackage.PACK_DSIZE == 0 ? fulLen / DataPackage.PACK_DSIZE : (fulLen / DataPackage.PACK_DSIZE) + 1;
                }

                if (isHint)
                {
                    worker.ReportProgress(i++, "开始批量下发黑名单");
                }
                byte[] rec;
                for (idx = 0; idx < cycleNum; idx++)
                {
                    int len = DataPackage.PACK_DSIZE;

                    if (fulLen < DataPackage.PACK_DSIZE * (idx + 1))
                    {
                        len = fulLen - DataPackage.PACK_DSIZE * idx;
                    }
                    
                    byte[] sendBytes;
                    if (len > 0)
                    {
                        sendBytes = BytesUtils.GetRange(bytes, DataPackage.PACK_DSIZE * idx, len);
                    }
                    else
                    {
                        sendBytes = null;
                    }
                    byte idxHigh, idxLow;
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);
                    ret = this.dataPackage.SendData(DataPackage.CMD_BATCH_SET_BACK_LIST, sendBytes, idxHigh, idxLow, out rec);
                    
                    if (ret != Error.SUCCESS)
                    {
                        break;
                    }
                }
                // After a full loop idx equals cycleNum, so the empty closing frame takes the next
                // index.
                if (fulLen > 0 && ret == Error.SUCCESS)
                {
                    byte idxHigh, idxLow;
                    BytesUtils.U162Bytes((UInt16)idx, out idxHigh, out idxLow);
                    ret = this.dataPackage.SendData(DataPackage.CMD_BATCH_SET_BACK_LIST, null, idxHigh, idxLow);
                }
                if (ret == Error.SUCCESS)
                {
                    if (isHint)
                    {
                        worker.ReportProgress(i++, "批量下发黑名单成功");       
                    }
                }
                else
                {
                    if (isHint)
                    {
                        worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    }
                    success = false;
                }
            }
            catch
            {
                // msg is set only when BackListBLL failed; any other exception is shown as
                // EXCEPTION_READ_DATA. success is false in both cases, even when isHint suppresses
                // the message.
                ret = Error.EXCEPTION_READ_DATA;
                if (isHint)
                {
                    if (msg != "")
                    {
                        worker.ReportProgress(i++, msg);
                    }
                    else
                    {
                        worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    }
                }
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }
        
        /// <summary>
        /// Removes one card from the blacklist. The number is encoded exactly as in SetBackList and
        /// sent with CMD_RELIEVE_BACK_LIST and index 0.
        /// </summary>
        public bool SetRelieveBackList(uint backList)
        {
            int ret = Error.SUCCESS, i = 0;
            bool success = true;
            worker.ReportProgress(i++, "正在尝试连接机器");

            ret = this.dataPackage.OpenDevice();
            if (ret != Error.SUCCESS)
            {
                worker.ReportProgress(i++, "尝试连接机器失败");
                return false;
            }
            worker.ReportProgress(i++, "尝试连接机器成功");
            try
            {
                byte[] bytes = BitConverter.GetBytes(backList);
                worker.ReportProgress(i++, "开始下发解除黑名单");
                byte[] rec;
                ret = this.dataPackage.SendData(DataPackage.CMD_RELIEVE_BACK_LIST, bytes, 0, 0, out rec);
                if (ret == Error.SUCCESS)
                {
                    worker.ReportProgress(i++, "批量下发黑名单成功");
                }
                else
                {
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }
            }
            catch
            {
                ret = Error.EXCEPTION_READ_DATA;
                worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                success = false;
            }
            this.dataPackage.CloseDevice();
            return success;
        }

        /// <summary>
        /// Uploads an upgrade patch in three phases: an empty start frame with index 0, data frames
        /// numbered from 1, and an empty end frame with index cycleNum + 1. Taking PACK_DSIZE as
        /// 100, 250 bytes give data frames 1, 2 and 3 of 100, 100 and 50 bytes and an end frame
        /// with index 4. An empty patch returns true without opening the device.
        /// </summary>
        public bool SendUpgradePatch(byte[] patchData)
        {
            bool success = true;
            int ret = 0, cycleNum = 1, len = patchData.Length;
            if (len > 0)
            {
                byte idxHigh,idxLow;
                byte[] temp;
                int i = 0;
                worker.ReportProgress(i++, "正在尝试连接机器");

                ret = this.dataPackage.OpenDevice();
                if (ret != Error.SUCCESS)
                {
                    worker.ReportProgress(i++, "尝试连接机器失败");
                    return false;
                }
                worker.ReportProgress(i++, "尝试连接机器成功");

                worker.ReportProgress(i++, "开始下发升级包");

                cycleNum = len % DataPackage.PACK_DSIZE == 0 ? len / DataPackage.PACK_DSIZE : (len / DataPackage.PACK_DSIZE) + 1;
                
                try
                {
                    // The start frame announces the transfer. If it fails, no data is sent and ret
                    // falls through to the failure report below.
                    ret = this.dataPackage.SendData(DataPackage.CMD_SEND_UPGRADE_PATCH, null, 0, 0, out temp);
                    if (ret == Error.SUCCESS)
                    {
                        int cycle = 1;
                        // cycle runs one ahead of idx because index 0 went to the start frame.
                        // After a complete loop it equals cycleNum + 1, the end frame's index.
                        for (int idx = 0; idx < cycleNum; idx++, cycle++)
                        {
                            int length = DataPackage.PACK_DSIZE;
                            if (len < DataPackage.PACK_DSIZE * (idx + 1))
                            {
                                length = len - DataPackage.PACK_DSIZE * idx;
                            }

                            byte[] bytes = BytesUtils.GetRange(patchData, DataPackage.PACK_DSIZE * idx, length);
                            BytesUtils.U162Bytes((UInt16)cycle, out idxHigh, out idxLow);
                            ret = this.dataPackage.SendData(DataPackage.CMD_SEND_UPGRADE_PATCH, bytes, idxHigh, idxLow, out temp);
                            if (ret != Error.SUCCESS)
                            {
                                break;
                            }
                            // Here percentProgress is the number of chunks sent and userState is
                            // the total chunk count as an int instead of a message, so the
                            // progress handler must tell the two kinds of report apart.
                            worker.ReportProgress(idx + 1, cycleNum);
                        }
                        if (ret == Error.SUCCESS)
                        {
                            // The end frame is sent only after every data frame succeeded; a
                            // failed chunk skips it and leaves ret set to that chunk's error.
                            BytesUtils.U162Bytes((UInt16)cycle, out idxHigh, out idxLow);
                            ret = this.dataPackage.SendData(DataPackage.CMD_SEND_UPGRADE_PATCH, null, idxHigh, idxLow, out temp);
                        }
                    }

                    if (ret == Error.SUCCESS)
                    {
                        worker.ReportProgress(i++, "下发升级包成功");
                    }
                    else
                    {
                        worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                        success = false;
                    }
                }
                catch
                {
                    // Any exception during the transfer is reported as EXCEPTION_READ_DATA, and
                    // the finally block still closes the device.
                    ret = Error.EXCEPTION_READ_DATA;
                    worker.ReportProgress(i++, Error.GetErrorMsg(ret));
                    success = false;
                }
                finally
                {
                    this.dataPackage.CloseDevice();
                }
            }
            return success;
        }
    }
}
