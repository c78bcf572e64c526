using System;

namespace mibeRex
{
    /// <summary>
    /// CRC校验模型（0~8为16位，9~10为32位）
    /// </summary>
    public enum CRCType
    {
        CRC16_IBM,
        CRC16_MAXIM,
        CRC16_USB,
        CRC16_MODBUS,
        CRC16_CCITT,
        CRC16_CCITT_FALSE,
        CRC16_X25,
        CRC16_XMODEM,
        CRC16_DNP,
        CRC32,
        CRC32_MPEG2
    }

    /// <summary>
    /// CRC参数模型
    /// </summary>
    public class CRCInfo
    {
        /// <summary>
        /// 多项式（正序）
        /// </summary>
        public uint Poly;

        /// <summary>
        /// 初始值
        /// </summary>
        public uint Init;

        /// <summary>
        /// 结果异或值
        /// </summary>
        public uint XorOut;

        /// <summary>
        /// 输入数据反转
        /// </summary>
        public bool RefIn;

        /// <summary>
        /// 输出数据反转
        /// </summary>
        public bool RefOut;

        public CRCInfo(uint poly, uint init, uint xorOut, bool refIn, bool refOut)
        {
            this.Poly = poly;
            this.Init = init;
            this.XorOut = xorOut;
            this.RefIn = refIn;
            this.RefOut = refOut;
        }
    }

    /// <summary>
    /// 数据校验：累加和、异或、CRC
    /// </summary>
    public static class DataCheck
    {
        /// <summary>
        /// 累加和
        /// </summary>
        public static uint GetCheckSum(byte[] data)
        {
            // The uint sum wraps modulo 2^32. With all bytes 0xFF, that takes about 16.8 million
            // bytes.
            uint sum = 0;
            foreach (byte b in data)
            {
                sum += b;
            }
            return sum;
        }

        /// <summary>
        /// 异或校验
        /// </summary>
        public static byte GetXor(byte[] data)
        {
            // Empty data gives 0.
            byte xor = 0;
            foreach (byte b in data)
            {
                xor ^= b;
            }
            return xor;
        }

        /// <summary>
        /// 取得CRC模型的参数（每次返回新的对象）
        /// </summary>
        public static CRCInfo GetCRCInfo(CRCType type)
        {
            // A new object is built on each call, so a caller can change its copy without
            // affecting other callers.
            switch (type)
            {
                case CRCType.CRC16_IBM: return new CRCInfo(0x8005, 0x0000, 0x0000, true, true);
                case CRCType.CRC16_MAXIM: return new CRCInfo(0x8005, 0x0000, 0xFFFF, true, true);
                case CRCType.CRC16_USB: return new CRCInfo(0x8005, 0xFFFF, 0xFFFF, true, true);
                case CRCType.CRC16_MODBUS: return new CRCInfo(0x8005, 0xFFFF, 0x0000, true, true);
                case CRCType.CRC16_CCITT: return new CRCInfo(0x1021, 0x0000, 0x0000, true, true);
                case CRCType.CRC16_CCITT_FALSE: return new CRCInfo(0x1021, 0xFFFF, 0x0000, false, false);
                case CRCType.CRC16_X25: return new CRCInfo(0x1021, 0xFFFF, 0xFFFF, true, true);
                case CRCType.CRC16_XMODEM: return new CRCInfo(0x1021, 0x0000, 0x0000, false, false);
                case CRCType.CRC16_DNP: return new CRCInfo(0x3D65, 0x0000, 0xFFFF, true, true);
                case CRCType.CRC32: return new CRCInfo(0x04C11DB7, 0xFFFFFFFF, 0xFFFFFFFF, true, true);
                case CRCType.CRC32_MPEG2: return new CRCInfo(0x04C11DB7, 0xFFFFFFFF, 0x00000000, false, false);
                default: throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// 按CRC模型计算校验值
        /// </summary>
        public static uint GetCRC(CRCType type, byte[] data)
        {
            CRCInfo info = GetCRCInfo(type);
            // This depends on enum order: every member from CRC32 onward is treated as 32-bit. A
            // 16-bit model added after CRC32 would be computed at the wrong width.
            return type >= CRCType.CRC32 ? GetCRC32(info, data) : GetCRC16(info, data);
        }

        /// <summary>
        /// 16位CRC
        /// </summary>
        public static ushort GetCRC16(CRCInfo info, byte[] data)
        {
            return (ushort)Compute(info, data, 16);
        }

        /// <summary>
        /// 32位CRC
        /// </summary>
        public static uint GetCRC32(CRCInfo info, byte[] data)
        {
            return Compute(info, data, 32);
        }

        /// <summary>
        /// 按位计算width位CRC（多项式与初始值为正序）
        /// </summary>
        private static uint Compute(CRCInfo info, byte[] data, int width)
        {
            // C# masks a uint shift count to 5 bits, so 1u << 32 would be 1 and the mask would be
            // 0. That is why width 32 is handled on its own.
            uint mask = width == 32 ? 0xFFFFFFFFu : (1u << width) - 1;
            uint top = 1u << (width - 1);
            uint crc = info.Init & mask;
            foreach (byte b in data)
            {
                uint v = info.RefIn ? Reflect(b, 8) : b;
                // The input byte is aligned with the top of the register, which requires width >=
                // 8.
                crc ^= v << (width - 8);
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & top) != 0 ? (crc << 1) ^ info.Poly : crc << 1;
                }
                // For 16-bit models the left shifts push bits above the width. They are cleared
                // after each byte so they never reach the result.
                crc &= mask;
            }
            if (info.RefOut)
            {
                // The whole register is reflected before XorOut is applied.
                crc = Reflect(crc, width);
            }
            return (crc ^ info.XorOut) & mask;
        }

        /// <summary>
        /// 反转低bits位
        /// </summary>
        private static uint Reflect(uint value, int bits)
        {
            uint result = 0;
            for (int i = 0; i < bits; i++)
            {
                // Only the low 'bits' bits are reversed and higher bits are dropped. Reflect(0x01,
                // 8) gives 0x80.
                result = (result << 1) | ((value >> i) & 1);
            }
            return result;
        }
    }
}
