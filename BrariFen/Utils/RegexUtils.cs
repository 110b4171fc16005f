/*
 * Input helpers for WinForms forms: display-width truncation, number and integer checks, a
 * person-number check and an IPv4 check. The TextBox overloads show an error box, then reset the
 * text and focus the box. The string overloads return the result instead. Blank input is skipped
 * by most of them. Numbers must be digits with an optional fraction, and must lie from 0 to
 * 999999.99 after rounding to two places.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace BrariFen.Utils
{
    class RegexUtils
    {
        /// <summary>
        /// 文本截取(1个汉字=2个字符)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="charLength"></param>
        /// <returns></returns>
        public static string SubString(string str, int charLength)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return "";
            }

            char[] sChar = str.ToCharArray();
            int i = str.Length;
            int num = 0;
            string retStr = "";

            for (int j = 0; j < i; j++)
            {
                // Characters above code 255 count as width 2, and all others as width 1. With
                // "ab中c" and charLength 3, the widths are 1, 2, then 4, so it stops at 中 and
                // returns "ab". Later narrow characters are never appended.
                if (Convert.ToInt32(sChar[j]) > 255)
                {
                    num += 2;
                }
                else
                {
                    num += 1;
                }
                if (num > charLength)
                {
                    break;
                }
                else
                {
                    retStr += Char.ToString(sChar[j]);
                }
            }
            return retStr;
        }

        /// <summary>
        /// 表单输入框验证数字(textBox)
        /// </summary>
        /// <param name="txt"></param>
        public static void SubNumber(TextBox txt, string label, IWin32Window form)
        {
            string str = txt.Text.Trim();
            if (!BlankUtils.StringNotBlank(str))
            {
                return;
            }
            if (IsNumber(str))
            {
                // The IsNumber check above ensures the string contains only digits and one
                // optional fraction. A digit string too large for decimal still throws
                // OverflowException here.
                decimal amt = Convert.ToDecimal(str);
                if (amt >= 0 && amt < 1000000)
                {
                    // The range is checked again after rounding, because 999999.999 rounds to
                    // 1000000.00 and must be rejected.
                    amt = Math.Round(amt, 2);
                    if (amt >= 0 && amt < 1000000)
                    {
                        // Valid input is rewritten with two decimals, so "12.3" becomes "12.30".
                        txt.Text = string.Format("{0:f2}", amt);
                        return;
                    }
                }
            }

            // The message, reset and focus happen only when a label and an owner window are given.
            // Otherwise invalid text is left unchanged without notice.
            if (BlankUtils.StringNotBlank(label) && form != null)
            {
                MessageBox.Show(form, label + "请输入数字字符，范围：0到999999.99", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt.Text = "0.00";
                txt.Focus();
            }
        }

        /// <summary>
        /// 表单输入框验证数字(string)
        /// </summary>
        /// <param name="str"></param>
        public static bool SubNumber(string str, out decimal amt)
        {
            // amt stays 0 on every failure path, including blank input.
            amt = 0;
            if (!BlankUtils.StringNotBlank(str))
            {
                return false;
            }
            if (IsNumber(str))
            {
                decimal tmp = Convert.ToDecimal(str);
                if (tmp >= 0 && tmp < 1000000)
                {
                    tmp = Math.Round(tmp, 2);
                    if (tmp >= 0 && tmp < 1000000)
                    {
                        amt = tmp;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 表单输入框验证数字(string)
        /// </summary>
        /// <param name="str"></param>
        public static void SubNumber(string str, string label, IWin32Window form, out decimal amt)
        {
            // The rules are the same as the TextBox overload, but nothing is rewritten. On blank
            // or invalid input amt is 0, and only invalid input can show the message.
            amt = 0;
            if (!BlankUtils.StringNotBlank(str))
            {
                return;
            }
            if (IsNumber(str))
            {
                decimal tmp = Convert.ToDecimal(str);
                if (tmp >= 0 && tmp < 1000000)
                {
                    tmp = Math.Round(tmp, 2);
                    if (tmp >= 0 && tmp < 1000000)
                    {
                        amt = tmp;
                        return;
                    }
                }
            }

            if (BlankUtils.StringNotBlank(label) && form != null)
            {
                MessageBox.Show(form, label + "请输入数字字符，范围：0到999999.99", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 整数输入验证(输入框)
        /// </summary>
        /// <param name="str"></param>
        public static bool IsInt(string str, int min, int max)
        {
            // Blank counts as valid here, whereas the private IsInt(string) treats blank as false.
            if (!BlankUtils.StringNotBlank(str))
            {
                return true;
            }
            if (!IsInt(str))
            {
                return false;
            }
            // The pattern has no length limit, so a long digit string that does not fit an int
            // is rejected here.
            int num;
            if (!int.TryParse(str, out num))
            {
                return false;
            }
            // Both min and max are inclusive.
            if (num < min || num > max)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 表单输入框验证整形数字(长度不限制)
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="label"></param>
        /// <param name="form"></param>
        public static void IsInt(TextBox txt, string label, IWin32Window form)
        {
            // A length of 0 selects the unlimited-digit pattern below.
            IsInt(txt, 0, label, form);
        }

        /// <summary>
        /// 表单输入框验证整形数字
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="length"></param>
        /// <param name="label"></param>
        /// <param name="form"></param>
        public static void IsInt(TextBox txt, int length, string label, IWin32Window form)
        {
            string str = txt.Text.Trim();
            if (!BlankUtils.StringNotBlank(str))
            {
                return;
            }

            String pattern = "";
            if (length > 0)
            {
                // With length 4 the pattern accepts 1 to 4 digits, so "12345" fails.
                pattern = "^[0-9]{1," + length + "}$";
            }
            else
            {
                pattern = "^[0-9]+$";
            }

            if (!Regex.IsMatch(str, pattern))
            {
                String msg = "";
                if (length == 0)
                {
                    msg = label + "请输入正整数字符";
                }
                else
                {
                    msg = label + "请输入" + length + "位正整数字符";
                }

                MessageBox.Show(form, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Unlike SubNumber, a failed integer check clears the box instead of writing a
                // default.
                txt.Text = "";
                txt.Focus();
            }
        }

        /// <summary>
        /// 正整数输入验证
        /// </summary>
        /// <param name="str"></param>
        private static bool IsInt(string str)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return false;
            }
            String pattern = "^[0-9]+$";
            return Regex.IsMatch(str, pattern);
        }

        private static bool IsNumber(string str)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return false;
            }
            // Accepts "12" and "12.5", but not ".5", "12.", signs or exponents.
            String pattern = "^[0-9]+(\\.[0-9]+)?$";
            return Regex.IsMatch(str, pattern);
        }

        /// <summary>
        /// 表单输入框验证人员编号(textBox)
        /// 人员编号请输入字母或数字，不能超过16个字符
        /// </summary>
        /// <param name="txt"></param>
        public static void IsPersonNo(TextBox txt, IWin32Window form)
        {
            string str = txt.Text.Trim();
            if (!BlankUtils.StringNotBlank(str))
            {
                return;
            }

            // The value must be 1 to 16 ASCII letters or digits.
            string pattern = "^[A-Za-z0-9]{1,16}$";
            if (!Regex.IsMatch(str, pattern))
            {
                MessageBox.Show(form, "人员编号请输入字母或数字，不能超过16个字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt.Text = "";
                txt.Focus();
            }
        }

        /// <summary>
        /// 验证IPV4
        /// </summary>
        /// <returns></returns>
        public static bool IsIpv4(string str)
        {
            if (!BlankUtils.StringNotBlank(str))
            {
                return false;
            }

            string pattern = @"^((25[0-5])|(2[0-4]\d)|([0-1]?\d{2})|(\d{1,2}))(\.((25[0-5])|(2[0-4]\d)|([0-1]?\d{2})|(\d{1,2}))){3}$";
            return Regex.IsMatch(str, pattern);
        }
    }
}
