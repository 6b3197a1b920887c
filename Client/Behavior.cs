using System;
using System.Collections.Generic;

namespace Client
{
    /// <summary>
    /// Server discovery events: new update hosts, and a new server address and port.
    /// </summary>
    public class Behavior
    {
        public static readonly Behavior Instance = new Behavior();

        public event Action<List<string>> OnGetNewHosts;
        public event Action<string, int> OnGetServerIpPort;
    }

    /// <summary>
    /// An error whose message is shown to the user as a tip.
    /// </summary>
    public class TipException : Exception
    {
        public TipException(string message) : base(message) { }
    }
}
