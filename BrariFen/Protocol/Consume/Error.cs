/*
 * Maps numeric result codes from the consume protocol to user-facing message text. Besides the
 * RETCODE values, it defines two extra codes, 101 and 102, for read and write failures.
 */
namespace BrariFen.Protocol.Consume
{
    internal class Error
    {
        public const int SUCCESS = (int)RETCODE.SUCCESS;
        public const int EXCEPTION_READ_DATA = 101;
        public const int EXCEPTION_WRITE_DATA = 102;

        /// <summary>
        /// Returns an empty string both for success and for any code it does not recognise, so an
        /// empty message alone does not prove success.
        /// </summary>
        public static string GetErrorMsg(int retcode)
        {
            if (retcode == (int) RETCODE.SUCCESS)
            {
                return "";
            }
            switch ((RETCODE) retcode)
            {
                case RETCODE.OPENERROR:
                    return "连接机器时出错";
                case RETCODE.CLOSEERROR:
                    return "关闭连接机器时出错";
                case RETCODE.SENDERROR:
                    return "发送失败";
                case RETCODE.NODEVERROR:
                    return "无效设备";
                case RETCODE.NOREADY:
                    return "未找到设备";
                case RETCODE.ENCODEERROR:
                    return "发送数据格式错误";
                case RETCODE.DECODEERROR:
                    return "解析返回数据错误";
                case RETCODE.PACKDATAERROR:
                    return "返回数据格式错误";
                case RETCODE.SERIALNOERROR:
                    return "机器序列号错误";
                case RETCODE.PWDERROR:
                    return "通讯密码错误";
                case RETCODE.CRCERROR:
                    return "crc检验码错误";
                case RETCODE.INVALIDREQ:
                    return "请求码错误";
                case RETCODE.ACKERROR:
                    return "设备应答错误";
                case RETCODE.NORETURNERROR:
                    return "设备无响应";
                case RETCODE.INVALIDDATA:
                    return "非法数据";
                // The extra codes are cast to RETCODE so they can share the switch with the enum
                // cases. Since a switch rejects duplicate labels, they cannot equal any RETCODE
                // value listed above.
                case (RETCODE)EXCEPTION_READ_DATA:
                    return "读取机器数据时出错";
                case (RETCODE)EXCEPTION_WRITE_DATA:
                    return "向机器写入数据时出错";
                default:
                    return "";
            }
        }
    }
}
