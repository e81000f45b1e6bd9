/*
 * Manages one process-wide session to the Daltavo component through a late-bound COM wrapper. Each
 * connect method builds or loads a list of named connection parameters and passes it to
 * am_CreateConnection, which sets each parameter on a fresh session, connects, and returns "OK" or
 * an error text. The static session and connection flag are shared by all methods, so a connect
 * call must succeed before am_CreateComponentConnection is used, and am_EndDaltavoSession clears
 * both.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.DaltavoConnection
{
    public static class AB_DaltavoConnection
    {
        /// <summary>
        /// Late-bound session object, null until a connect call runs and again after a thrown
        /// Connect or am_EndDaltavoSession.
        /// </summary>
        static dynamic ap_Session;
        public static string ap_ConnectionName;
        static bool ap_Connected;
        /// <summary>
        /// Reflects only the outcome of the last connect or end call; the live session is not
        /// queried.
        /// </summary>
        public static bool ap_IsConnected { get { return (ap_Connected); } }
        public static string am_CreateConnectionFromConfig()
        {
            // Loads the parameters stored under the "daltavoSettings" key, so the config route
            // ends in the same connect path as the explicit overloads.
            List<AB_ConnectionParam> m_ConnectionParams = AB_DataPropertyController.am_GetConnectionParams(null, "daltavoSettings");
            return am_CreateConnection(m_ConnectionParams);
        }
        public static string am_CreateConnection(List<AB_ConnectionParam> ConnectionParams)
        {
            // A new wrapper is created on every call and replaces whatever session was held
            // before.
            ap_Session = new AB_WeakCOMObjectReference("OBMERA.Core.NORSAVAN.DaltavoConnection, Version=1.0.0.0, Culture=neutral, PublicKeyToken=d1c0b64cee59af90", "OBMERA.Core.NORSAVAN.DaltavoConnection.Interop.DALTAVO_ACTIVEX_LIB.dll", "DALTAVO_ACTIVEX_LIB.ISession", "DALTAVO_ACTIVEX_LIB.SessionClass");
            foreach (AB_ConnectionParam Param in ConnectionParams)
            {
                // Parameters are applied in list order before Connect, so a repeated name is set
                // again by its later entry.
                ap_Session.SetConnectParam(Param.ap_ParameterName, Param.ap_Value);
            }

            try
            {
                ap_Session.Connect();
            }
            catch (Exception e)
            {
                string ConnectionString = "ConnectionParms: \n";
                foreach (AB_ConnectionParam Param in ConnectionParams)
                {
                    // PSPW and PSWD values are masked in the report; for example USER=abc appears
                    // as "   USER=abc", PSPW=xyz as "   PSPW=****".
                    bool isSecret = Param.ap_ParameterName == "PSPW" || Param.ap_ParameterName == "PSWD";
                    ConnectionString = ConnectionString + "   " + Param.ap_ParameterName + "=" + (isSecret ? "****" : Param.ap_Value) + "\n";
                }
                ConnectionString = ConnectionString + "Exception: " + e;
                AB_DataPropertyController.am_ReportError("AB_DaltavoConnection", "am_CreateConnection - after ap_Session.Connect", ConnectionString);
                ap_Session = null;
                ap_Connected = false;
                // The caller gets the full exception text in place of "OK".
                return (e.ToString());
            }
            // Connect can return without throwing yet leave the session unconnected; here the flag
            // is cleared but ap_Session stays assigned.
            if (ap_Session.IsConnected == 0)
            {
                ap_Connected = false;
                return ("Unspecified Error");
            }
            ap_Connected = true;
            return ("OK");
        }
        //Alle Parameter müssen ordentlich gefüllt werden!
        //Wenn z.B. um Berechtigungen/ Benutzerrechte an dieser Stelle geht
        //die Parameter DBID, DBII und PSLU müssen unbedingt angegeben werden.

        public static string am_CreateServerConnection(string userName, string userPW, string language, string partition, string DBID, string DBII, string serverName)
        {
            // The password is passed under PSPW and the server name under PSLU.
            List<AB_ConnectionParam> ConnectionParms = new List<AB_ConnectionParam>();
            ConnectionParms.Add(new AB_ConnectionParam("USER", userName));
            ConnectionParms.Add(new AB_ConnectionParam("PSPW", userPW));
            ConnectionParms.Add(new AB_ConnectionParam("LANG", language));
            ConnectionParms.Add(new AB_ConnectionParam("PART", partition));
            ConnectionParms.Add(new AB_ConnectionParam("DBID", DBID));
            ConnectionParms.Add(new AB_ConnectionParam("DBII", DBII));
            ConnectionParms.Add(new AB_ConnectionParam("PSLU", serverName));
            return (am_CreateConnection(ConnectionParms)); 
        }

        public static string am_CreateLocalConnenction(string userName, string userPW, string language, string partition, string localDBID, string localDBuser, string localDBpassword, string localGUSR)
        {
            // Unlike the server variant, this sends DBUS, PSWD and GUSR instead of DBII and PSLU.
            List<AB_ConnectionParam> ConnectionParms = new List<AB_ConnectionParam>();
            ConnectionParms.Add(new AB_ConnectionParam("USER", userName));
            ConnectionParms.Add(new AB_ConnectionParam("PSPW", userPW));
            ConnectionParms.Add(new AB_ConnectionParam("LANG", language));
            ConnectionParms.Add(new AB_ConnectionParam("PART", partition));
            ConnectionParms.Add(new AB_ConnectionParam("DBID", localDBID));
            ConnectionParms.Add(new AB_ConnectionParam("DBUS", localDBuser));
            ConnectionParms.Add(new AB_ConnectionParam("PSWD", localDBpassword));
            ConnectionParms.Add(new AB_ConnectionParam("GUSR", localGUSR));
            return (am_CreateConnection(ConnectionParms)); 
        }
        public static object am_CreateComponentConnection(string DALTAVOObject)
        {
            // Needs a session created by a connect call; the component comes back untyped as
            // object.
            return ap_Session.CreateComponent(DALTAVOObject);
        }
        public static void am_EndDaltavoSession()
        {
            // Disconnect runs only on an existing session, while the reset below always runs, so
            // this can be called repeatedly or before any connection.
            if (ap_Session!=null)
                ap_Session.Disconnect();
            ap_Session = null;
            ap_Connected = false;
        }
    }
}
