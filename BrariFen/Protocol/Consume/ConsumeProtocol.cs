namespace BrariFen.Protocol.Consume
{
    /// <summary>
    /// Return codes for the consume device interface. This enum is separate from the card reader's,
    /// and codes with the same name do not share values.
    /// </summary>
    public enum RETCODE : int
    {
        // 接口返回码
        SUCCESS         = 0,      // 成功
        OPENERROR		= 1,      // 打开出错
	    CLOSEERROR		= 2,      // 关闭出错
	    SENDERROR		= 3,      // 发送出错
	    NODEVERROR		= 4,      // 设备不存在
        NOREADY			= 5,      // 设备不就绪
	    ENCODEERROR		= 6,      // 打包出错
	    DECODEERROR		= 7,	  // 解码出错("数据有误")
	    PACKDATAERROR	= 8,	  // 数据包出错
	    SERIALNOERROR	= 9,	  // 流水出错(与请求不一致)
	    PWDERROR		= 10,	  // 密码不对
	    CRCERROR		= 11,	  // 校验有误
	    INVALIDREQ		= 12,	  // 无效请求(非法请求)
        ACKERROR		= 13,	  // 应答出错
	    NORETURNERROR	= 14,	  // 无返回值
        INVALIDDATA     = 15,     // 无效数据
    };

    /// <summary>
    /// Values are wire bytes. The range from 0xF0 up marks error or empty conditions, not requests.
    /// The numbering has gaps, and RELIEVE_BACK 0x10 is hexadecimal, so it follows 0x09.
    /// </summary>
    public enum Cmd : int
    {
        //  设备类功能命令
        NONE            = 0xFF,
        DATA_ERROR      = 0xF0,     // 数据有误
        NO_DATA         = 0xF1,

        ACK_OK          = 0x00,     // 发送成功
        ACK_ERROR       = 0x01,     // 发送失败
        SYS_TIME        = 0x02,     // 系统时间
        SYS_INFO        = 0x03,     // 系统信息

        SELL_OUT        = 0x05,     // 出货
        CONFIG_IN       = 0x06,     // 配置机型信息

        BACK_ONE_IN     = 0x08,     // 单条直退
        BACK_LIST_IN    = 0x09,     // 整列直退
        RELIEVE_BACK    = 0x10,     // 解除退币

        SEARCH          = 0x11,     // 查询机器信息
        MACHINE_CLEAR   = 0x12,     // 机器清零

        SUBSIDY_IN      = 0x13,     // 设置低值补贴
        SUBSIDY_CLEAR   = 0x14,      // 清除低值补贴

        RECORD_CLEAR	= 0x15,	     // 清除记录

        UPGRADE         = 0x30      // 设备升级
    };
}
