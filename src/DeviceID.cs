using System;

namespace TowersOfSeldenia
{
    /// <summary>
    /// The id of the device that plays the game, sent along with a submitted score.
    /// </summary>
    public class DeviceID
    {
        public string StrDeviceID
        {
            get { return Environment.MachineName; }
        }
    }
}
