// Stand-in for Maxim's 1-Wire API for .NET, with a simulated USB adapter and DS1922L logger: the
// DS1922L itself. Its memory, commands and mission run on wall-clock time; temperatures come
// from a smooth function of time (mean + amplitude * sin(2 pi t / period), t in seconds since
// 2000-01-01 UTC), stored as the DS1922L encodes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DalSemi.Utils;

namespace DalSemi.OneWire.Adapter
{
	internal class DS1922L
	{
		private static readonly DateTime Epoch = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		internal byte[] Rom = { 0x41, 0x11, 0x22, 0x33, 0x44, 0x55, 0x00, 0x0A };
		internal bool Dirty;
		private byte[] mem = new byte[0x3000];
		private byte[] pad = new byte[32];
		private int ta;
		private byte es;
		// RTC: value at an instant (UTC); it runs from there while EOSC is set.
		private DateTime rtcValue, rtcInstant;
		// Mission: started at t0 with delay (minutes) and rate (seconds); done = sample instants processed.
		private DateTime t0;
		private long delay, rate, done;
		private double mean = 20, amplitude = 5, period = 3600;
		// Transaction since the last reset: command (-1 none), byte count, address, running CRC.
		private int cmd = -1, n, addr, crc, crcLeft;
		private byte[] buf = new byte[11];

		internal void Fresh(DateTime now)
		{
			for (int i = 0; i < mem.Length; i++)
				mem[i] = i < 0xC0 || i >= 0x208 && i < 0x238 && i != 0x20E && i != 0x20F ? (byte)0 : (byte)0xFF;
			rtcValue = rtcInstant = now;
			SetTime(0x200, now);
			mem[0x206] = 0x0A;
			mem[0x207] = 0x00;
			mem[0x20D] = 0x7A;
			mem[0x212] = 0x01;
			mem[0x214] = 0x70;
			mem[0x215] = 0xC8;
			Set24(0x223, 5000);
			mem[0x226] = 0x40;
			// Calibration page 18 (Tr2 = Tc2 = -10, Tr3 = Tc3 = 25: no correction), its CRC8, copy in page 19.
			new byte[] { 0x3E, 0x00, 0x3E, 0x00, 0x84, 0x00, 0x84, 0x00 }.CopyTo(mem, 0x240);
			mem[0x25F] = 0x60;
			Array.Copy(mem, 0x240, mem, 0x260, 32);
			Dirty = true;
		}

		/// <summary>Runs the mission up to now and ends any transaction.</summary>
		internal void Reset(DateTime now)
		{
			cmd = -1;
			SetTime(0x200, Rtc(now));
			if ((mem[0x215] & 0x02) == 0) return;
			Set24(0x216, Math.Max(0, delay - (long)Math.Floor((now - t0).TotalMinutes)));
			DateTime first = t0.AddMinutes(delay);
			if (now < first) return;
			long target = (long)Math.Floor((now - first).TotalSeconds / rate) + 1;
			bool tlfs = (mem[0x213] & 0x04) != 0;
			int cap = tlfs ? 4096 : 8192;
			long before = done;
			while (done < target)
			{
				// Samples that neither set a flag, end the wait for an alarm nor stay in the log
				// are only counted.
				long skip = target - done - cap;
				int msc = Get24(0x220);
				bool etl = (mem[0x213] & 0x01) != 0;
				if (skip > 0 && (mem[0x215] & 0x10) == 0 && ((mem[0x214] | ~mem[0x210]) & 0x03) == 0x03
					&& (!etl || msc > 0 && ((mem[0x213] & 0x10) != 0 || msc >= cap)))
				{
					done += skip;
					Set24(0x223, Math.Min(Get24(0x223) + skip, 0xFFFFFF));
					if (etl) Set24(0x220, Math.Min(msc + skip, 0xFFFFFF));
					continue;
				}
				Sample(first.AddSeconds(done++ * rate), tlfs, cap);
			}
			Dirty |= done != before;
		}

		private void Sample(DateTime t, bool tlfs, int cap)
		{
			byte h = Measure(t);
			bool low = (mem[0x210] & 0x01) != 0 && h <= mem[0x208];
			bool high = (mem[0x210] & 0x02) != 0 && h >= mem[0x209];
			if (low) mem[0x214] |= 0x01;
			if (high) mem[0x214] |= 0x02;
			if ((mem[0x215] & 0x10) != 0)
			{
				if (!low && !high) return;
				mem[0x215] &= 0xEF;
			}
			if ((mem[0x213] & 0x01) == 0) return;
			int msc = Get24(0x220);
			if (msc < cap || (mem[0x213] & 0x10) != 0)
			{
				if (tlfs)
				{
					mem[0x1000 + 2 * (msc % cap)] = h;
					mem[0x1001 + 2 * (msc % cap)] = mem[0x20C];
				}
				else
					mem[0x1000 + msc % cap] = h;
			}
			if (msc == 0) SetTime(0x219, Rtc(t));
			Set24(0x220, Math.Min(msc + 1, 0xFFFFFF));
		}

		/// <summary>One conversion at t into 0x20C/0x20D (TRL/TRH), counted; returns TRH.</summary>
		private byte Measure(DateTime t)
		{
			double T = mean + amplitude * Math.Sin(2 * Math.PI * (t - Epoch).TotalSeconds / period);
			int u = (int)Math.Round((Math.Max(-40, Math.Min(85, T)) + 41) * 16) * 32;
			mem[0x20C] = (byte)(u & 0xE0);
			mem[0x20D] = (byte)(u >> 8);
			Set24(0x223, Math.Min(Get24(0x223) + 1, 0xFFFFFF));
			return mem[0x20D];
		}

		/// <summary>One byte of a function after Match ROM: the byte the device puts on the bus.</summary>
		internal byte Function(byte b, DateTime now)
		{
			if (cmd < 0)
			{
				cmd = b;
				n = crcLeft = 0;
				crc = CRC16.Update(0, b);
				return 0xFF;
			}
			int i = n++;
			if (i < buf.Length) buf[i] = b;
			switch (cmd)
			{
				case 0x69: // Read Memory with Password and CRC
					if (i < 2)
					{
						crc = CRC16.Update(crc, b);
						addr = buf[0] | buf[1] << 8;
						return 0xFF;
					}
					if (i < 10)
					{
						if (i == 9 && !Allowed(2, true)) cmd = 0;
						return 0xFF;
					}
					if (crcLeft > 0)
					{
						byte c = Crc();
						if (crcLeft == 0) crc = 0;
						return c;
					}
					if (addr >= mem.Length) return 0xFF;
					byte d = addr >= 0x228 && addr < 0x238 ? (byte)0 : mem[addr];
					crc = CRC16.Update(crc, d);
					if ((++addr & 0x1F) == 0) crcLeft = 2;
					return d;
				case 0x0F: // Write Scratchpad
					if (i < 2)
					{
						crc = CRC16.Update(crc, b);
						ta = buf[0] | buf[1] << 8;
						es = (byte)(addr = ta & 0x1F);
						Dirty = true;
						return 0xFF;
					}
					if (addr > 0x1F) return Crc();
					pad[addr] = b;
					crc = CRC16.Update(crc, b);
					es = (byte)addr++;
					if (addr > 0x1F) crcLeft = 2;
					return 0xFF;
				case 0xAA: // Read Scratchpad
					byte o;
					if (i < 3)
					{
						o = i == 0 ? (byte)ta : i == 1 ? (byte)(ta >> 8) : es;
						addr = ta & 0x1F;
					}
					else if (addr > 0x1F)
						return Crc();
					else
					{
						o = pad[addr++];
						if (addr > 0x1F) crcLeft = 2;
					}
					crc = CRC16.Update(crc, o);
					return o;
				case 0x99: // Copy Scratchpad with Password
					if (i == 10 && buf[0] == (byte)ta && buf[1] == (byte)(ta >> 8) && buf[2] == es && Allowed(3, false))
						Copy(now);
					return 0xFF;
				case 0x96: // Clear Memory
				case 0xCC: // Start Mission
				case 0x33: // Stop Mission
					if (i == 8 && Allowed(0, false))
						Execute(now);
					return 0xFF;
			}
			return 0xFF;
		}

		private byte Crc()
		{
			if (crcLeft == 0) return 0xFF;
			int c = crc ^ 0xFFFF;
			return (byte)(--crcLeft == 1 ? c : c >> 8);
		}

		/// <summary>Password at buf[offset]: free while not enabled, else the full-access one (or the read one).</summary>
		private bool Allowed(int offset, bool read)
		{
			if (mem[0x227] != 0xAA) return true;
			bool full = true, rd = read;
			for (int k = 0; k < 8; k++)
			{
				full &= buf[offset + k] == mem[0x230 + k];
				rd &= buf[offset + k] == mem[0x228 + k];
			}
			return full || rd;
		}

		private void Execute(DateTime now)
		{
			bool mip = (mem[0x215] & 0x02) != 0;
			if (cmd == 0x96 && !mip)
			{
				for (int a = 0x219; a < 0x223; a++)
					mem[a] = 0;
				mem[0x214] &= 0x7C;
				mem[0x215] |= 0x08;
			}
			else if (cmd == 0xCC && !mip && (mem[0x215] & 0x08) != 0 && (mem[0x212] & 0x01) != 0 && (mem[0x213] & 0x01) != 0
				&& (mem[0x206] | mem[0x207]) != 0)
			{
				// MIP = 1, MEMCLR = 0, WFTA = SUTA
				mem[0x215] = (byte)(mem[0x215] & 0xE7 | 0x02 | (mem[0x213] & 0x20) >> 1);
				t0 = now;
				delay = Get24(0x216);
				rate = (mem[0x206] | mem[0x207] << 8) * ((mem[0x212] & 0x02) != 0 ? 1 : 60);
				done = 0;
			}
			else if (cmd == 0x33 && mip)
				mem[0x215] &= 0xFD;
			else
				return;
			Dirty = true;
		}

		/// <summary>
		/// Copies the scratchpad into memory. Register bytes are written only while no mission runs;
		/// the copy is acknowledged either way. Writing the RTC sets the clock at this instant.
		/// </summary>
		private void Copy(DateTime now)
		{
			bool mip = (mem[0x215] & 0x02) != 0;
			rtcValue = Rtc(now);
			rtcInstant = now;
			bool clock = false;
			for (int off = ta & 0x1F; off <= (es & 0x1F); off++)
			{
				int a = (ta & ~0x1F) + off;
				if (a < 0x200 || a >= 0x240 && a < 0x280)
					mem[a] = pad[off];
				else if (!mip && (a < 0x20C || a >= 0x210 && a < 0x214 || a >= 0x216 && a < 0x219 || a >= 0x227 && a < 0x238))
				{
					int[] masks = { 0x7F, 0x7F, 0x3F, 0x3F, 0x1F, 0xFF, 0xFF, 0x3F };
					mem[a] = (byte)(pad[off] & (a < 0x208 ? masks[a - 0x200] : a == 0x212 ? 0x03 : 0xFF));
					clock |= a < 0x206;
				}
			}
			if (clock) rtcValue = GetTime(0x200);
			es |= 0x80;
			Dirty = true;
		}

		private DateTime Rtc(DateTime now)
		{
			return (mem[0x212] & 0x01) != 0 ? rtcValue + (now - rtcInstant) : rtcValue;
		}

		private void SetTime(int a, DateTime t)
		{
			int[] v = { t.Second, t.Minute, t.Hour, t.Day, t.Month, t.Year % 100 };
			for (int k = 0; k < 6; k++)
				mem[a + k] = (byte)(v[k] / 10 << 4 | v[k] % 10);
		}

		private DateTime GetTime(int a)
		{
			int[] v = new int[6];
			for (int k = 0; k < 6; k++)
				v[k] = (mem[a + k] >> 4) * 10 + (mem[a + k] & 0x0F);
			try
			{
				return new DateTime(2000 + v[5], v[4], v[3], v[2], v[1], v[0]);
			}
			catch (ArgumentOutOfRangeException)
			{
				return new DateTime(2000, 1, 1);
			}
		}

		private int Get24(int a)
		{
			return mem[a] | mem[a + 1] << 8 | mem[a + 2] << 16;
		}

		private void Set24(int a, long v)
		{
			mem[a] = (byte)v;
			mem[a + 1] = (byte)(v >> 8);
			mem[a + 2] = (byte)(v >> 16);
		}

		internal static string Hex(byte[] b)
		{
			return BitConverter.ToString(b).Replace("-", "");
		}

		internal static byte[] Hex(string s)
		{
			byte[] b = new byte[s.Length / 2];
			for (int i = 0; i < b.Length; i++)
				b[i] = byte.Parse(s.Substring(2 * i, 2), NumberStyles.HexNumber);
			return b;
		}

		internal string State()
		{
			Dirty = false;
			CultureInfo inv = CultureInfo.InvariantCulture;
			StringBuilder sb = new StringBuilder();
			sb.Append("rom=" + Hex(Rom) + "\nta=" + ta + "\nes=" + es + "\npad=" + Hex(pad));
			sb.Append("\nrtcValue=" + rtcValue.ToString("o") + "\nrtcInstant=" + rtcInstant.ToString("o"));
			sb.Append("\nt0=" + t0.ToString("o") + "\ndelay=" + delay + "\nrate=" + rate + "\ndone=" + done);
			sb.Append("\nmean=" + mean.ToString("R", inv) + "\namplitude=" + amplitude.ToString("R", inv) + "\nperiod=" + period.ToString("R", inv));
			sb.Append("\nmem=" + Hex(mem) + "\n");
			return sb.ToString();
		}

		internal void Load(Dictionary<string, string> v)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			Rom = Hex(v["rom"]);
			ta = int.Parse(v["ta"]);
			es = byte.Parse(v["es"]);
			pad = Hex(v["pad"]);
			rtcValue = DateTime.Parse(v["rtcValue"], inv, DateTimeStyles.RoundtripKind);
			rtcInstant = DateTime.Parse(v["rtcInstant"], inv, DateTimeStyles.RoundtripKind);
			t0 = DateTime.Parse(v["t0"], inv, DateTimeStyles.RoundtripKind);
			delay = long.Parse(v["delay"]);
			rate = long.Parse(v["rate"]);
			done = long.Parse(v["done"]);
			mean = double.Parse(v["mean"], inv);
			amplitude = double.Parse(v["amplitude"], inv);
			period = double.Parse(v["period"], inv);
			mem = Hex(v["mem"]);
		}
	}
}
