// Stand-in for Maxim's 1-Wire API for .NET (DalSemi.OneWire.Adapter), with a simulated USB
// adapter and DS1922L logger: the adapter object the callers use to talk to the simulated bus.
using System;
using System.Threading;

namespace DalSemi.OneWire.Adapter
{
	public enum OWSpeed { SPEED_REGULAR = 0, SPEED_FLEX = 2 }

	public enum OWResetResult { RESET_NOPRESENCE = 0, RESET_PRESENCE = 1, RESET_ALARM = 2, RESET_SHORT = 3 }

	public class AdapterException : Exception
	{
		public AdapterException(string message) : base(message) { }
	}

	/// <summary>
	/// One open port of the simulated USB adapter. Every member that uses the bus or changes state
	/// holds the bus lock. The exclusive lock counts per object; after FreePort, Reset, DataBlock and
	/// GetFirstDevice throw.
	/// </summary>
	public class PortAdapter
	{
		private readonly string msName;
		private readonly string msPort;
		private readonly SimulatedBus mBus;
		private readonly object mSync;
		private bool mbClosed;
		private int miFamily = -1;
		private int miExclusive;
		private Thread mOwner;

		internal PortAdapter(string name, string port, SimulatedBus bus)
		{
			msName = name;
			msPort = port;
			mBus = bus;
			mSync = bus ?? new object();
			mbClosed = bus == null;
		}

		public string AdapterName
		{
			get { return msName; }
		}

		public string PortName
		{
			get { return msPort ?? ""; }
		}

		public string[] PortNames
		{
			get { return new string[] { SimulatedBus.PORT }; }
		}

		public bool CanOverdrive
		{
			get { return false; }
		}

		/// <summary>Accepted and ignored: the simulated bus has one speed.</summary>
		public OWSpeed Speed
		{
			set { }
		}

		public OWResetResult Reset()
		{
			lock (mSync)
			{
				Open().Reset();
				return OWResetResult.RESET_PRESENCE;
			}
		}

		/// <summary>Full duplex: each byte sent is replaced by the byte read (wired AND).</summary>
		public void DataBlock(byte[] data, int offset, int length)
		{
			lock (mSync)
				Open().DataBlock(data, offset, length);
		}

		public void TargetFamily(int family)
		{
			lock (mSync) miFamily = family;
		}

		public bool GetFirstDevice(byte[] address, int offset)
		{
			lock (mSync)
				return Open().Search(miFamily, address, offset);
		}

		public bool BeginExclusive(bool blocking)
		{
			lock (mSync)
			{
				while (miExclusive > 0 && mOwner != Thread.CurrentThread)
				{
					if (!blocking) return false;
					Monitor.Wait(mSync);
				}
				mOwner = Thread.CurrentThread;
				miExclusive++;
				return true;
			}
		}

		public void EndExclusive()
		{
			lock (mSync)
				if (miExclusive > 0 && --miExclusive == 0)
					Monitor.PulseAll(mSync);
		}

		public void FreePort()
		{
			lock (mSync)
			{
				mbClosed = true;
				miExclusive = 0;
				Monitor.PulseAll(mSync);
			}
		}

		public override string ToString()
		{
			return msName + " " + PortName;
		}

		private SimulatedBus Open()
		{
			if (mbClosed) throw new AdapterException("Port closed");
			return mBus;
		}
	}
}
