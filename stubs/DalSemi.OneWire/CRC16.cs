// Stand-in for Maxim's 1-Wire API for .NET (DalSemi.Utils), with a simulated USB adapter and
// DS1922L logger in the same assembly: the 1-Wire CRC-16 the callers check.
namespace DalSemi.Utils
{
	public class CRC16
	{
		/// <summary>CRC-16 (polynomial 0xA001 reflected, start 0, no final XOR) of all bytes.</summary>
		public static int compute(byte[] data)
		{
			return compute(data, 0, data.Length);
		}

		public static int compute(byte[] data, int off, int len)
		{
			int crc = 0;
			for (int i = off; i < off + len; i++)
				crc = Update(crc, data[i]);
			return crc;
		}

		internal static int Update(int crc, byte b)
		{
			crc ^= b;
			for (int k = 0; k < 8; k++)
				crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
			return crc;
		}
	}
}
