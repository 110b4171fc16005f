/*
 * Defines business consumption types whose values equal two Global.SellType members, so values
 * cast between the two enums match.
 */
namespace BrariFen.Code.BLL
{
    /// <summary>
    /// 业务中使用的类型值
    /// </summary>
    class Attribute
    {
        /// <summary>
        /// 消费类型(与Global.SellType相同的值)
        /// </summary>
        public enum consumptionType
        {
            InitAmt = (int)Global.SellType.software_recharge,
            OpenCard = (int)Global.SellType.recard_open
        }
    }
}
