/*
 * Maps a reader return code to a message for display: 0 gives an empty string, and each RETCODE
 * listed in the switch gets its own fixed text.
 */
namespace BrariFen.Protocol.CardReader
{
    class Error
    {
        public static string GetErrorMsg(int retcode)
        {
            if (retcode == 0)
            {
                return "";
            }
            switch ((RETCODE)retcode)
            {
                case RETCODE.OPENERROR:
                    return "连接读卡器时出错";
                case RETCODE.CLOSEERROR:
                    return "关闭连接读卡器时出错";
                case RETCODE.SENDERROR:
                    return "发送失败";
                case RETCODE.PACKDATAERROR:
                    return "返回数据格式错误";
                case RETCODE.XORERROR:
                    return "检验码错误";
                case RETCODE.ACKERROR:
                    return "设备应答错误";
                case RETCODE.NORETURNERROR:
                    return "设备无响应";
                // Codes not listed also yield an empty string, so the message for an unknown
                // failure reads the same as for success.
                default:
                    break;
            }
            return "";
        }
    }
}
