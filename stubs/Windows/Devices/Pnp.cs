// Stand-in for the phone platform: device enumeration. The headless device reports no devices.
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using System;

namespace Windows.Devices.Enumeration.Pnp
{
    public enum PnpObjectType
    {
        Unknown = 0,
        DeviceInterface = 1,
        DeviceContainer = 2,
        Device = 3,
    }

    public sealed class PnpObject
    {
        public IReadOnlyDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public static IAsyncOperation<PnpObjectCollection> FindAllAsync(PnpObjectType type, IEnumerable<string> requestedProperties, string aqsFilter)
        {
            // The arguments are ignored and no objects are ever returned; the platform returns the
            // matching devices.
            return Task.FromResult(new PnpObjectCollection()).AsAsyncOperation();
        }
    }

    public sealed class PnpObjectCollection : List<PnpObject> { }
}
