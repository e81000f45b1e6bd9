// Stand-in for the DALTAVO ActiveX session (DALTAVO_ACTIVEX_LIB.ISession / SessionClass), the COM client of a DALTAVO server
// on IBM i. No DALTAVO server can be had here: the session keeps the connect parameters it is given, and Connect leaves it
// unconnected (IsConnected = 0), which AB_DaltavoConnection reports as a failed connection.
using System;
using System.Collections.Generic;

namespace DALTAVO_ACTIVEX_LIB
{
    public interface ISession
    {
        int IsConnected { get; }
        void SetConnectParam(string Name, string Value);
        void Connect();
        object CreateComponent(string ComponentName);
        void Disconnect();
    }

    public class SessionClass : ISession
    {
        private readonly Dictionary<string, string> _ConnectParams = new Dictionary<string, string>();

        public int IsConnected { get; private set; }

        public void SetConnectParam(string Name, string Value)
        {
            _ConnectParams[Name] = Value;
        }

        public void Connect()
        {
            IsConnected = 0;
        }

        public object CreateComponent(string ComponentName)
        {
            throw new InvalidOperationException("DALTAVO session is not connected: component " + ComponentName + " cannot be created");
        }

        public void Disconnect()
        {
            IsConnected = 0;
        }
    }
}
