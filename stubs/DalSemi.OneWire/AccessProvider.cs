// Stand-in for Maxim's 1-Wire API for .NET (DalSemi.OneWire), with a simulated USB adapter and
// DS1922L logger: hands out adapters bound to the simulated bus of an adapter name and port.
using DalSemi.OneWire.Adapter;

namespace DalSemi.OneWire
{
	public class AccessProvider
	{
		/// <summary>An adapter that only lists its ports; it has no open port.</summary>
		public static PortAdapter GetAdapter(string adapterName)
		{
			return new PortAdapter(adapterName, null, null);
		}

		/// <summary>A new open adapter; every adapter of the same name and port shares one bus.</summary>
		public static PortAdapter GetAdapter(string adapterName, string portName)
		{
			return new PortAdapter(adapterName, portName, SimulatedBus.Get(adapterName, portName));
		}
	}
}

namespace DalSemi.OneWire.Container
{
	/// <summary>Placeholder: the callers import this namespace but use nothing in it.</summary>
	public class OneWireContainerPlaceholder
	{
	}
}
