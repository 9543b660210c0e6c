// Intel HEX reading and writing: data (00), end of file (01), extended segment address (02) and
// extended linear address (04) records; start address records (03, 05) are accepted and ignored.
namespace Pridevex.ZWave.Programmer.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Converts between Intel HEX text and byte images.
    /// </summary>
    public static class HexFileHelper
    {
        private const int SegmentSize = 0x10000;

        /// <summary>
        /// Reads an Intel HEX file. The key of the result is the 64 KB segment index (address >> 16);
        /// each list runs from the segment start up to its last data byte, gaps filled with blank.
        /// Returns null when a record or a checksum is bad.
        /// </summary>
        public static SortedList<short, List<byte>> ReadIntelHexFile(string fileName, byte blank)
        {
            return ReadIntelHexData(File.ReadAllText(fileName), blank);
        }

        /// <summary>
        /// Reads an Intel HEX file into buffer (addresses 0..size-1); the bytes the file doesn't
        /// hold keep their value. Returns 0 on success, 1 for a bad record or checksum, 2 for data
        /// beyond size.
        /// </summary>
        public static int ReadIntelHexFile(string fileName, byte[] buffer, int size)
        {
            bool outside = false;
            if (!Parse(File.ReadAllText(fileName), delegate(int address, byte value)
                {
                    if (address < size && address < buffer.Length)
                        buffer[address] = value;
                    else
                        outside = true;
                }))
                return 1;
            return outside ? 2 : 0;
        }

        /// <summary>
        /// Same as ReadIntelHexFile(string, byte) for Intel HEX text.
        /// </summary>
        public static SortedList<short, List<byte>> ReadIntelHexData(string hexData, byte blank)
        {
            SortedList<short, List<byte>> data = new SortedList<short, List<byte>>();
            if (!Parse(hexData, delegate(int address, byte value)
                {
                    short segment = (short)(address >> 16);
                    int index = address & (SegmentSize - 1);
                    List<byte> list;
                    if (!data.TryGetValue(segment, out list))
                    {
                        list = new List<byte>();
                        data.Add(segment, list);
                    }
                    while (list.Count <= index)
                        list.Add(blank);
                    list[index] = value;
                }))
                return null;
            return data;
        }

        /// <summary>
        /// Image of size bytes from Intel HEX text, taking the addresses start..start+size-1 (blank
        /// elsewhere). Returns null when a record or a checksum is bad.
        /// </summary>
        public static byte[] FromIntelHexData(string hexData, byte blank, int start, uint size)
        {
            byte[] image = BlankArray((int)size, blank);
            if (!Parse(hexData, delegate(int address, byte value)
                {
                    if (address >= start && address - start < image.Length)
                        image[address - start] = value;
                }))
                return null;
            return image;
        }

        /// <summary>
        /// Image of size bytes (blank where the data has none) from the segments that
        /// ReadIntelHexFile/ReadIntelHexData return. Null when data is null or empty, or when it
        /// holds bytes beyond size.
        /// </summary>
        public static byte[] GetBytes(SortedList<short, List<byte>> data, int size, byte blank)
        {
            if (data == null || data.Count == 0)
                return null;
            byte[] image = BlankArray(size, blank);
            foreach (KeyValuePair<short, List<byte>> segment in data)
            {
                int offset = segment.Key * SegmentSize;
                if (offset + segment.Value.Count > size)
                    return null;
                segment.Value.CopyTo(image, offset);
            }
            return image;
        }

        /// <summary>
        /// Array of size bytes, each set to value.
        /// </summary>
        public static byte[] BlankArray(int size, byte value)
        {
            byte[] array = new byte[size];
            for (int i = 0; i < size; i++)
                array[i] = value;
            return array;
        }

        /// <summary>
        /// Intel HEX text of data, whose first byte sits at startAddress; the records cover the
        /// addresses up to endAddress (exclusive) and never go past the end of data.
        /// With writeBlankRecords false a record whose bytes all equal blank is left out; with true
        /// every record is written, so two images of one length give the same lines.
        /// Extended linear address records mark each 64 KB segment above the first.
        /// </summary>
        public static string WriteIntelHexFile(byte[] data, int startAddress, int endAddress,
            int bytesPerRecord, byte blank, bool writeBlankRecords)
        {
            StringBuilder text = new StringBuilder();
            int upper = 0;
            int count = Math.Min(data.Length, endAddress - startAddress);
            for (int i = 0; i < count; )
            {
                int address = startAddress + i;
                int length = Math.Min(Math.Min(bytesPerRecord, count - i), SegmentSize - (address & (SegmentSize - 1)));
                bool isBlank = true;
                for (int j = 0; j < length; j++)
                    if (data[i + j] != blank)
                        isBlank = false;
                if (writeBlankRecords || !isBlank)
                {
                    if ((address >> 16) != upper)
                    {
                        upper = address >> 16;
                        AppendRecord(text, 0, 0x04, new byte[] { (byte)(upper >> 8), (byte)upper }, 0, 2);
                    }
                    AppendRecord(text, address & 0xFFFF, 0x00, data, i, length);
                }
                i += length;
            }
            AppendRecord(text, 0, 0x01, data, 0, 0);
            return text.ToString();
        }

        private static void AppendRecord(StringBuilder text, int address, byte type, byte[] data, int index, int length)
        {
            byte sum = (byte)(length + (address >> 8) + address + type);
            text.AppendFormat(":{0:X2}{1:X4}{2:X2}", length, address, type);
            for (int i = index; i < index + length; i++)
            {
                text.Append(data[i].ToString("X2"));
                sum += data[i];
            }
            text.AppendFormat("{0:X2}", (byte)-sum);
            text.AppendLine();
        }

        /// <summary>
        /// Passes every data byte of the text with its absolute address to put. False for a bad
        /// record (no colon, odd or wrong length, unknown type) or a wrong checksum.
        /// </summary>
        private static bool Parse(string hexData, Action<int, byte> put)
        {
            if (hexData == null)
                return false;
            int baseAddress = 0;
            foreach (string rawLine in hexData.Split('\n'))
            {
                string line = rawLine.Trim();
                if (line.Length == 0)
                    continue;
                if (line[0] != ':' || line.Length < 11 || (line.Length % 2) == 0)
                    return false;
                byte[] record = new byte[(line.Length - 1) / 2];
                for (int i = 0; i < record.Length; i++)
                {
                    if (!byte.TryParse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out record[i]))
                        return false;
                }
                int length = record[0];
                if (record.Length != length + 5)
                    return false;
                byte sum = 0;
                foreach (byte b in record)
                    sum += b;
                if (sum != 0)
                    return false;
                int offset = (record[1] << 8) | record[2];
                switch (record[3])
                {
                    case 0x00:
                        for (int i = 0; i < length; i++)
                            put(baseAddress + offset + i, record[4 + i]);
                        break;
                    case 0x01:
                        return true;
                    case 0x02:
                        if (length != 2)
                            return false;
                        baseAddress = ((record[4] << 8) | record[5]) << 4;
                        break;
                    case 0x04:
                        if (length != 2)
                            return false;
                        baseAddress = ((record[4] << 8) | record[5]) << 16;
                        break;
                    case 0x03:
                    case 0x05:
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }
    }
}
