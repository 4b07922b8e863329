namespace ValneFen
{
    /// <summary>
    /// Check value of a data block (YBLedFormPubMethod file headers). Nothing in the program reads
    /// the value back, so the common CRC-16/MODBUS form is used: reflected polynomial 0xA001,
    /// start value 0xFFFF.
    /// </summary>
    public static class CRC
    {
        public static void CRC_16(byte[] yb_data, out ushort yb_crc)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in yb_data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            yb_crc = crc;
        }
    }
}
