/*
 * Null-and-emptiness checks shared by the data and validation code. Each method returns true only
 * when its argument is non-null and holds at least one character, row, item or byte.
 */
using System.Collections.Generic;
using System.Data;

namespace BrariFen.Utils
{
    class BlankUtils
    {
        /// <summary>
        /// 判断某个字符串是否不是空白
        /// </summary>
        /// <param name="value">判断的对象</param>
        /// <returns>判断结果</returns>
        public static bool StringNotBlank(object value)
        {
            // Works on any object through ToString. A DBNull column value, whose ToString is
            // empty, counts as blank, and so does a string of only spaces.
            return (value != null && value.ToString().Trim().Length > 0);
        }

        /// <summary>
        /// 判断数据集是否非空白
        /// </summary>
        /// <param name="dt">数据集</param>
        /// <returns></returns>
        public static bool DataTableNotBlank(DataTable dt)
        {
            return(dt != null && dt.Rows.Count > 0);
        }

        /// <summary>
        /// 判断列表是否非空白
        /// </summary>
        public static bool ListNotBlank<T>(List<T> list)
        {
            return (list != null && list.Count > 0);
        }

        /// <summary>
        /// 判断字节数组是否非空白
        /// </summary>
        public static bool BytesNotBlank(byte[] bytes)
        {
            return (bytes != null && bytes.Length > 0);
        }
    }
}
