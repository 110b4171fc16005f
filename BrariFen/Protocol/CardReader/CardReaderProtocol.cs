/*
 * Result codes of the card reader interface calls, and the command codes sent to the reader; Cmd
 * values are protocol bytes, so changing one changes what the reader receives.
 */
namespace BrariFen.Protocol.CardReader
{
    public enum RETCODE : int
    {
        SUCCESS             = 0,
        OPENERROR			= 1,
	    CLOSEERROR			= 2,
	    SENDERROR			= 3,
	    PACKDATAERROR		= 4,
	    XORERROR			= 5,
	    ACKERROR			= 6,
	    NORETURNERROR		= 7
    };

    public enum Cmd : int
    {
        // Mifare卡
        FIND_CARD = 0x20,                 // 寻卡
        READ_SECTION = 0x21,             // 读区块
        WRITE_SECTION = 0x23,            // 写区块
        /// <summary>
        /// Values are not listed in numeric order.
        /// </summary>
        CONTINUOUS_READ_SECTION = 0x22,    // 连续读区块
        CONTINUOUS_WRITE_SECTION = 0x2E,   // 连续写区块
        SET_TAG = 0x13,				    // 设定吞卡标志


        BUZZING = 0x65,                    // 蜂鸣控制
            
        // 设置信息
        SET_INFO = 0x90,
        
        // 获取信息
        GET_INFO = 0x91
    };
}
