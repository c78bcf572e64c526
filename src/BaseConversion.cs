using System;
using System.Collections.Generic;
using System.Text;

namespace mibeRex
{
    /// <summary>
    /// 字节数组与各进制文本之间的转换
    /// </summary>
    public static class BaseConversion
    {
        /// <summary>
        /// Separators between words in the parsing methods. RemoveEmptyEntries drops runs of
        /// separators, so empty or all-blank text yields an empty array.
        /// </summary>
        private static readonly char[] separators = new char[] { ' ', '\t', '\r', '\n' };

        /// <summary>
        /// 字节数组转为16进制文本，如 "31 32"
        /// </summary>
        public static string ArrayToHexString(byte[] data)
        {
            return ArrayToString(data, 16);
        }

        /// <summary>
        /// 16进制文本转为字节数组，字节之间可有空白，也可连写（"AA0D0A"）；单个字符视为一个字节
        /// </summary>
        /// <exception cref="FormatException">含有非16进制字符或连写的位数为奇数</exception>
        public static byte[] HexStringToArray(string text)
        {
            List<byte> bytes = new List<byte>();
            foreach (string word in text.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (char c in word)
                {
                    // Every character of a word is checked before any conversion. On a bad
                    // character the method throws and returns nothing, even if earlier words were
                    // already parsed.
                    if (Uri.IsHexDigit(c) == false)
                    {
                        throw new FormatException(string.Format("无效的16进制字符 '{0}'：{1}", c, word));
                    }
                }
                // A lone digit is a whole byte, so "A" gives 0x0A.
                if (word.Length == 1)
                {
                    bytes.Add(Convert.ToByte(word, 16));
                    continue;
                }
                if (word.Length % 2 != 0)
                {
                    throw new FormatException(string.Format("16进制数据位数不是偶数：{0}", word));
                }
                // Pairs are read left to right, so "AA0D0A" gives 0xAA, 0x0D, 0x0A.
                for (int i = 0; i < word.Length; i += 2)
                {
                    bytes.Add(Convert.ToByte(word.Substring(i, 2), 16));
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// 按编码把文本转为字节数组
        /// </summary>
        public static byte[] AsciiStringToArray(Encoding encoding, string text)
        {
            return encoding.GetBytes(text);
        }

        /// <summary>
        /// 按编码把字节数组转为文本
        /// </summary>
        public static string ArrayToAsciiString(Encoding encoding, byte[] data)
        {
            return encoding.GetString(data);
        }

        /// <summary>
        /// 二进制文本转为字节数组，字节之间以空白分隔，每段不超过8位或为8位的整数倍
        /// </summary>
        /// <exception cref="FormatException">含有0、1以外的字符或位数不对</exception>
        public static byte[] BinaryStringToArray(string text)
        {
            List<byte> bytes = new List<byte>();
            foreach (string word in text.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (char c in word)
                {
                    if (c != '0' && c != '1')
                    {
                        throw new FormatException(string.Format("无效的二进制字符 '{0}'：{1}", c, word));
                    }
                }
                // A word of up to 8 digits is one byte read as a number, so "101" gives 5.
                if (word.Length <= 8)
                {
                    bytes.Add(Convert.ToByte(word, 2));
                    continue;
                }
                // Longer words must be whole bytes. 16 digits give two bytes, and 12 digits throw.
                if (word.Length % 8 != 0)
                {
                    throw new FormatException(string.Format("二进制数据位数不是8的整数倍：{0}", word));
                }
                for (int i = 0; i < word.Length; i += 8)
                {
                    bytes.Add(Convert.ToByte(word.Substring(i, 8), 2));
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// 字节数组转为二进制文本，如 "00110001 00110010"
        /// </summary>
        public static string ArrayToBinaryString(byte[] data)
        {
            // PadLeft keeps 8 digits per byte, so 5 becomes "00000101" and the output parses back
            // through BinaryStringToArray.
            return string.Join(" ", Array.ConvertAll(data, b => Convert.ToString(b, 2).PadLeft(8, '0')));
        }

        /// <summary>
        /// 十进制文本（以空白分隔的0~255）转为字节数组
        /// </summary>
        /// <exception cref="FormatException">不是十进制数或超出0~255</exception>
        public static byte[] DecimalStringToArray(string text)
        {
            List<byte> bytes = new List<byte>();
            foreach (string word in text.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                byte b;
                // NumberStyles.None rejects signs, spaces and hex prefixes. Values above 255 also
                // fail, so "256" and "-1" both throw.
                if (byte.TryParse(word, System.Globalization.NumberStyles.None, null, out b) == false)
                {
                    throw new FormatException(string.Format("无效的十进制字节（0~255）：{0}", word));
                }
                bytes.Add(b);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// 字节数组按进制（10或16）转为以空格分隔的文本
        /// </summary>
        public static string ArrayToString(byte[] data, int radix)
        {
            if (radix != 10 && radix != 16)
            {
                throw new ArgumentException(string.Format("不支持的进制：{0}", radix), "radix");
            }
            // X2 writes two uppercase digits per byte (10 gives "0A"). Decimal output is unpadded
            // (10 gives "10").
            return string.Join(" ", Array.ConvertAll(data, b => radix == 16 ? b.ToString("X2") : b.ToString()));
        }
    }
}
