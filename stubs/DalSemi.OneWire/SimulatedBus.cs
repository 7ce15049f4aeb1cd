// Stand-in for Maxim's 1-Wire API for .NET, with a simulated USB adapter and DS1922L logger: the
// bus behind one adapter name and port, holding the adapter's ID device and the logger, with the
// state file that keeps the logger between runs.
using System;
using System.Collections.Generic;
using System.IO;

namespace DalSemi.OneWire.Adapter
{
	internal class SimulatedBus
	{
		internal const string NAME = "{DS9490}";
		internal const string PORT = "USB1";
		/// <summary>Names the folder of the state files; unset, they go under LocalApplicationData.</summary>
		internal const string STATE_VARIABLE = "TALVOVIK_ONEWIRE_STATE";
		private static readonly Dictionary<string, SimulatedBus> mBuses = new Dictionary<string, SimulatedBus>();

		private readonly string msPath;
		private readonly byte[] mabytIdRom = { 0x81, 0x66, 0x77, 0x88, 0x99, 0x00, 0x00, 0x84 };
		private readonly DS1922L mLogger = new DS1922L();
		// -1: Match ROM expected, 0..7: ROM bytes received, 8: logger selected, 9: silent until reset
		private int miRomByte = 9;

		internal static void Check(string name, string port)
		{
			if (name != NAME || port != PORT)
				throw new AdapterException("No adapter " + name + " on port " + port);
		}

		internal static SimulatedBus Get(string name, string port)
		{
			Check(name, port);
			lock (mBuses)
			{
				SimulatedBus bus;
				if (!mBuses.TryGetValue(name + port, out bus))
					mBuses[name + port] = bus = new SimulatedBus(name, port);
				return bus;
			}
		}

		private SimulatedBus(string name, string port)
		{
			string sDir = Environment.GetEnvironmentVariable(STATE_VARIABLE);
			if (string.IsNullOrEmpty(sDir))
				sDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TalvoVik"), "OneWire");
			msPath = Path.Combine(sDir, name.Trim('{', '}') + "_" + port + ".txt");
			if (File.Exists(msPath))
			{
				Dictionary<string, string> values = new Dictionary<string, string>();
				foreach (string line in File.ReadAllLines(msPath))
					if (line.IndexOf('=') > 0)
						values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				DS1922L.Hex(values["idrom"]).CopyTo(mabytIdRom, 0);
				mLogger.Load(values);
			}
			else
			{
				Directory.CreateDirectory(sDir);
				mLogger.Fresh(DateTime.UtcNow);
				Save();
			}
		}

		internal void Reset()
		{
			mLogger.Reset(DateTime.UtcNow);
			miRomByte = -1;
			Save();
		}

		internal void DataBlock(byte[] data, int offset, int length)
		{
			for (int i = offset; i < offset + length; i++)
				data[i] &= Exchange(data[i]);
			Save();
		}

		/// <summary>Devices in search order; a search ends any transaction on the bus.</summary>
		internal bool Search(int family, byte[] address, int offset)
		{
			Reset();
			miRomByte = 9;
			foreach (byte[] rom in new byte[][] { mabytIdRom, mLogger.Rom })
				if (family < 0 || rom[0] == family)
				{
					Array.Copy(rom, 0, address, offset, 8);
					return true;
				}
			return false;
		}

		private byte Exchange(byte b)
		{
			// The ROM is not compared: every block the callers send starts with Match ROM and the logger's ROM.
			if (miRomByte < 8)
			{
				miRomByte++;
				return 0xFF;
			}
			return miRomByte == 8 ? mLogger.Function(b, DateTime.UtcNow) : (byte)0xFF;
		}

		private void Save()
		{
			if (!mLogger.Dirty) return;
			File.WriteAllText(msPath, "idrom=" + DS1922L.Hex(mabytIdRom) + "\n" + mLogger.State());
		}
	}
}
