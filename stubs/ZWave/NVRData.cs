// Stand-in for the maker's device library (NVR layout), part of a simulation of the programmer board.
// CalculateCrc16 uses CRC-16/CCITT-FALSE (poly 0x1021, init 0xFFFF, no reflection, no final XOR)
// over NVR bytes 16..125 as the fields hold them; CRC16[0] is the high byte (NVR byte 126).
namespace Pridevex.ZWave.Devices
{
    using System;

    public class NVRData
    {
        public NVRData()
        {
            SAWC = new byte[3];
            NVMS = new byte[2];
            NVMP = new byte[2];
            UUID = new byte[16];
            IDVEN = new byte[2];
            IDPROD = new byte[2];
            ProtocolData = new byte[75];
            CRC16 = new byte[2];
            APP_DATA = new byte[128];
        }

        public byte REV { get; set; }
        public byte CCAL { get; set; }
        public byte PINS { get; set; }
        public byte NVMCS { get; set; }
        public byte[] SAWC { get; set; }
        public byte SAWB { get; set; }
        public byte NVMT { get; set; }
        public byte[] NVMS { get; set; }
        public byte[] NVMP { get; set; }
        public byte[] UUID { get; set; }
        public byte[] IDVEN { get; set; }
        public byte[] IDPROD { get; set; }
        public byte TXCAL1 { get; set; }
        public byte TXCAL2 { get; set; }
        public byte[] ProtocolData { get; set; }
        public byte[] CRC16 { get; set; }
        public byte[] APP_DATA { get; set; }

        /// <summary>Reads the fields from a 256-byte NVR image; null gives null.</summary>
        public static explicit operator NVRData(byte[] nvr)
        {
            if (nvr == null)
            {
                return null;
            }
            NVRData data = new NVRData();
            data.REV = nvr[16];
            data.CCAL = nvr[17];
            data.PINS = nvr[18];
            data.NVMCS = nvr[19];
            Array.Copy(nvr, 20, data.SAWC, 0, 3);
            data.SAWB = nvr[23];
            data.NVMT = nvr[24];
            Array.Copy(nvr, 25, data.NVMS, 0, 2);
            Array.Copy(nvr, 27, data.NVMP, 0, 2);
            Array.Copy(nvr, 29, data.UUID, 0, 16);
            Array.Copy(nvr, 45, data.IDVEN, 0, 2);
            Array.Copy(nvr, 47, data.IDPROD, 0, 2);
            data.TXCAL1 = nvr[49];
            data.TXCAL2 = nvr[50];
            Array.Copy(nvr, 51, data.ProtocolData, 0, 75);
            Array.Copy(nvr, 126, data.CRC16, 0, 2);
            Array.Copy(nvr, 128, data.APP_DATA, 0, 128);
            return data;
        }

        /// <summary>Recomputes CRC16 from the fields at NVR bytes 16..125.</summary>
        public void CalculateCrc16()
        {
            byte[] bytes = new byte[110];
            bytes[0] = REV;
            bytes[1] = CCAL;
            bytes[2] = PINS;
            bytes[3] = NVMCS;
            Array.Copy(SAWC, 0, bytes, 4, 3);
            bytes[7] = SAWB;
            bytes[8] = NVMT;
            Array.Copy(NVMS, 0, bytes, 9, 2);
            Array.Copy(NVMP, 0, bytes, 11, 2);
            Array.Copy(UUID, 0, bytes, 13, 16);
            Array.Copy(IDVEN, 0, bytes, 29, 2);
            Array.Copy(IDPROD, 0, bytes, 31, 2);
            bytes[33] = TXCAL1;
            bytes[34] = TXCAL2;
            Array.Copy(ProtocolData, 0, bytes, 35, 75);
            ushort crc = 0xFFFF;
            foreach (byte b in bytes)
            {
                crc ^= (ushort)(b << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            CRC16 = new byte[] { (byte)(crc >> 8), (byte)crc };
        }
    }
}
