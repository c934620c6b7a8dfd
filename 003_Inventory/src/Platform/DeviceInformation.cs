/*
 * Builds the SolteRex device record from Unity's SystemInfo, taking the OS string and device model
 * with every tab character removed, e.g. "A\tB" becomes "AB".
 */
using SolteRex;
using UnityEngine;

namespace Platform
{
    public static class DeviceInformation
    {
        private static string DeviceModel
        {
            get
            {
                return SystemInfo.deviceModel.ToString();
            }
        }

        private static string OSVersion
        {
            get
            {
                return SystemInfo.operatingSystem;
            }
        }

        public static SolteRex.DeviceInformation Get()
        {
            // Each Get call creates a new record; nothing is cached.
            SolteRex.DeviceInformation result = new SolteRex.DeviceInformation();

            result.osVersion = OSVersion.Replace("\t", string.Empty);
            result.deviceModel = DeviceModel.Replace("\t", string.Empty);

            return result;
        }
    }
}
