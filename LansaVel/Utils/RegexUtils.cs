/*
 * String checks and truncation for input text. SubString cuts a string to a width budget,
 * SubNumber parses and bounds an amount, and IsInt and IsPersonNo test text against fixed regular
 * expressions. Null or whitespace-only input is caught through BlankUtils.StringNotBlank and gives
 * "" or false.
 */
using System;
using System.Text.RegularExpressions;
using BrariFen.Utils;

namespace LansaVel.Utils
{
    class RegexUtils
    {
        /// <summary>
        /// 截取指定字节长度的字符
        /// </summary>
        /// <param name="str">原字符</param>
        /// <param name="charLength">截取长度</param>
        /// <returns></returns>
        public static String SubString(String str, int charLength)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return "";
            }
            char[] chars = str.ToCharArray();
            int count = str.Length;
            int length = 0;
            String strLeng = "";
            for (int i = 0; i < count; i++)
            {
                // Characters above code 255 count as two units and all others as one. The loop
                // stops before the first character that would pass charLength: "ab中" with
                // charLength 3 counts 1, 2, then 4, and returns "ab".
                if (Convert.ToInt32(chars[i]) > 255)
                {
                    length += 2;
                }
                else
                {
                    length++;
                }
                if (length <= charLength)
                {
                    strLeng += chars[i];
                }
                else
                {
                    break;
                }
            }
            return strLeng;
        }
        /// <summary>
        /// 截取指定位数的数字，保留两位小数点
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="number"
        /// >截取结果</param>
        /// <returns>返回一个标志，是否为正确截取，如果为false，number为0</returns>
        public static bool SubNumber(String str, out decimal number)
        {
            number = 0;
            // isNumber accepts only unsigned digits with an optional fractional part, so "-1",
            // "+1", ".5" and "1e3" are rejected before conversion.
            if (!BlankUtils.StringNotBlank(str) || !isNumber(str))
            {
                return false;
            }
            decimal db = Convert.ToDecimal(str);
            if (db < 0 || db>=1000000) {
                return false;
            }
        
            // Decimal.Round uses banker's rounding, so 12.345 becomes 12.34. The second range
            // check catches rounding up to the limit: 999999.995 passes the first check but rounds
            // to 1000000.00 and is rejected.
            number = Decimal.Round(db, 2);
            if (number < 0 || number >= 1000000)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断字符串是否为整数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsInt(String str)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return false;
            }
            // Unsigned digits only, of any length, so a match may still be too large for an int.
            String pattern = "^[0-9]+$";
            Regex r = new Regex(pattern);
            Match m = r.Match(str);
            return m.Success;
        }


        /// <summary>
        /// 判断字符串是否是数字
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        private static bool isNumber(String str)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return false;
            }
            String pattern = "^[0-9]+(\\.[0-9]+)?$";
            Regex r = new Regex(pattern);
            Match m = r.Match(str);
            return m.Success;
        }

        /// <summary>
        /// 判断字符是否为16位的人员编号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsPersonNo(String str)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return false;
            }
            // One to sixteen ASCII letters or digits.
            String pattern = "^[A-Za-z0-9]{1,16}$";
            Regex r = new Regex(pattern);
            Match m = r.Match(str);
            return m.Success;
        }
    }
}
