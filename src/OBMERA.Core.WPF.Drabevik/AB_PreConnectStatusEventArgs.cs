/*
 * Event arguments carrying two connection counts, the total and how many are established, set
 * through the constructor and readable or replaceable through public properties.
 */
using System;


namespace OBMERA.Core.WPF.Drabevik
{
    #region public class AB_PreConnectStatusEventArgs : EventArgs

    public class AB_PreConnectStatusEventArgs : EventArgs
    {
        #region Private
        private int _TotalConnections;
        private int _ConnectionsEstablished;
        #endregion

        #region Public   
        /// <summary>
        ///  TotalConnections
        /// </summary>
        public int TotalConnections
        {
            set { _TotalConnections = value; }
            get { return _TotalConnections; }
        }

        /// <summary>
        /// ConnectionsEstablished
        /// </summary>
        public int ConnectionsEstablished
        {
            set { _ConnectionsEstablished = value; }
            get { return _ConnectionsEstablished; }
        }
        #endregion

        #region CTor
        /// <summary>
        /// AB_PreConnectStatusEventArgs
        /// </summary>
        /// <param name="totalConnections">totalConnections</param>
        /// <param name="connectionsEstablished">connectionsEstablished</param>
        public AB_PreConnectStatusEventArgs(int totalConnections, int connectionsEstablished)
        {
            // The constructor assigns through the property setters, storing both counts exactly as
            // passed, with no check that established stays within the total.
            ConnectionsEstablished = connectionsEstablished;
            TotalConnections = totalConnections;
        }
        #endregion
    }
    #endregion
}
