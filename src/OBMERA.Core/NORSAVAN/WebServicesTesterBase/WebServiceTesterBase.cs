/*
 * Each tester wraps one proxy of a service. The constructor builds the proxy through reflection,
 * giving it a BasicHttpBinding and the endpoint WebServiceBaseAddress + SvcName.
 * PerformSelectRequest runs on request threads. It calls the proxy's am_SelectWS method by
 * reflection, times the call, and adds a ResultInfo to the shared WebServiceTestClient.Results
 * under a lock that all testers share. Any failure records the error as the status and rebuilds
 * the proxy.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel;
using System.Reflection;
using System.Configuration;
using System.ServiceModel.Channels;

namespace OBMERA.Core.NORSAVAN.WebServicesTesterBase
{
    public class AB_WebServiceTesterBase
    {
        /// <summary>
        /// Static, so it is shared by all testers. Their threads append to the one Results list.
        /// </summary>
        internal static object LockObj = new object();
        public int MaxCount {get; set;}
        private Type _ServiceProxyType;
        private AB_BusinessObjectEntityBase _SelectionEntity;
        private string _View;
        private object _WebServiceInstance;
        private MethodInfo _SelectMethod;
        public static string WebServiceBaseAddress { get; set;}
        public bool Filter;
        public string SvcName { get; set; }

        public string SelectionMethod = "InitialSearch";

        static AB_WebServiceTesterBase()
        {
            // Runs before the first use of the type, so the window's base-address field shows this
            // setting.
            WebServiceBaseAddress = ConfigurationManager.AppSettings["BaseAddress"];
        }

        public AB_WebServiceTesterBase(Type ServiceProxyType, AB_BusinessObjectEntityBase SelectionEntity, string ViewToSearchBy, string SvcName)
        {
            this._ServiceProxyType = ServiceProxyType;
            this._SelectionEntity = SelectionEntity;
            this._View = ViewToSearchBy;
            this.SvcName = SvcName;

            //attempt to create instance
            CreateWebServiceInstance();
        }

        private void CreateWebServiceInstance()
        {
            // Plain string concatenation with no separator added between base address and service
            // name.
            EndpointAddress eaSelect = new EndpointAddress(WebServiceBaseAddress + SvcName);
            BasicHttpBinding SelectBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            SelectBinding.MaxReceivedMessageSize = 2147483647;
            // With buffered transfer WCF needs MaxBufferSize to equal MaxReceivedMessageSize, and
            // both are int.MaxValue here.
            SelectBinding.MaxBufferSize = int.MaxValue;
            SelectBinding.MaxBufferPoolSize = long.MaxValue;
            SelectBinding.SendTimeout = new TimeSpan(0, 0, 40);
            SelectBinding.ReceiveTimeout = new TimeSpan(0, 0, 30);
            SelectBinding.OpenTimeout = new TimeSpan(0, 0, 7);
            SelectBinding.CloseTimeout = new TimeSpan(0, 0, 7);
            SelectBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
   

            // The proxy type must have a constructor that takes a Binding and an EndpointAddress.
            _WebServiceInstance = Activator.CreateInstance(_ServiceProxyType, new object[] { SelectBinding, eaSelect });
            _SelectMethod = _ServiceProxyType.GetMethod("am_SelectWS");
        }
        private void WebServiceTester_Closing(object sender, EventArgs e)
        {
            CreateWebServiceInstance();
        }
        
        private void WebServiceTester_Faulted(object sender, EventArgs e)
        {
            CreateWebServiceInstance();
        }

        internal void PerformSelectRequest(object RoundNumber)
        {
            AB_SelectReturnArgs a = null;
            object proxy = _WebServiceInstance;
            // The round arrives boxed as object and must be an int, or the cast throws before the
            // try.
            ResultInfo ri = new ResultInfo(SvcName, "Select", (int)RoundNumber);
            try
            {
                ri.StartTime = DateTime.Now.TimeOfDay;
                // Every request thread of this tester uses the same proxy instance. A result that
                // is not AB_SelectReturnArgs leaves a null, and the next line then throws into the
                // catch.
                a = _SelectMethod.Invoke(proxy, new object[] { _View, _SelectionEntity, this.SelectionMethod, MaxCount, this.Filter, "UserName", "Password" }) as AB_SelectReturnArgs;
                ri.EndTime = DateTime.Now.TimeOfDay;
                ri.RecordCount = a.ap_RecordCount;
                ri.Status = a.ap_ReturnCode;

            }
            catch (Exception e)
            {
                ri.EndTime = DateTime.Now.TimeOfDay;
                // Reflection wraps the service's exception in TargetInvocationException, so the
                // inner message is the useful one.
                if(e.InnerException != null)
                  ri.Status = "Web Service Error:  " + e.InnerException.Message;
                else
                  ri.Status = "Web Service Error:  " + e.Message;

                ICommunicationObject oldProxy = proxy as ICommunicationObject;
                if (_WebServiceInstance == proxy)
                    CreateWebServiceInstance();
                if (oldProxy != null)
                    try { oldProxy.Close(); } catch { oldProxy.Abort(); }
            }

            lock (LockObj)
            {
                WebServiceTestClient.Results.Add(ri);
            }
        }
    }


    public class ResultInfo
    {
        public ResultInfo()
        { }
        public ResultInfo(string ServiceName, string RequestType, int RoundNumber)
        {
            this.ServiceName = ServiceName;
            this.RequestType = RequestType;
            this.RoundNumber = RoundNumber;
        }

        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public int RoundNumber { get; set; }
        public int RecordCount { get; set; }
        public string ServiceName { get; set; }
        public string RequestType { get; set; }
        /// <summary>
        /// Seconds between two times of day. For example, 10:00:01.250 to 10:00:01.750 gives 0.5.
        /// </summary>
        public double TimeElapsed { get { return (EndTime >= StartTime ? EndTime - StartTime : EndTime - StartTime + TimeSpan.FromDays(1)).TotalSeconds; } }
        public string Status { get; set; }

    }
}
