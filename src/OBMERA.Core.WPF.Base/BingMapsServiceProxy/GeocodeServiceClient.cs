namespace OBMERA.Core.WPF.Base.BingMapsServiceProxy {
    /// <summary>
    /// The Geocode service. Returns geocode results.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GeocodeServiceClient : System.ServiceModel.ClientBase<IGeocodeService>, IGeocodeService {
        
        private BeginOperationDelegate onBeginGeocodeDelegate;
        
        private EndOperationDelegate onEndGeocodeDelegate;
        
        private System.Threading.SendOrPostCallback onGeocodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginReverseGeocodeDelegate;
        
        private EndOperationDelegate onEndReverseGeocodeDelegate;
        
        private System.Threading.SendOrPostCallback onReverseGeocodeCompletedDelegate;
        
        public GeocodeServiceClient() {
        }
        
        public GeocodeServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GeocodeServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GeocodeServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GeocodeServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GeocodeCompletedEventArgs> GeocodeCompleted;
        
        public event System.EventHandler<ReverseGeocodeCompletedEventArgs> ReverseGeocodeCompleted;
        
        /// <summary>
        /// Returns a geocode result for a given textual query.
        /// </summary>
        public OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeResponse Geocode(OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeRequest request) {
            return base.Channel.Geocode(request);
        }
        
        /// <summary>
        /// Returns a geocode result for a given textual query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGeocode(OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGeocode(request, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a geocode result for a given textual query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeResponse EndGeocode(System.IAsyncResult result) {
            return base.Channel.EndGeocode(result);
        }
        
        private System.IAsyncResult OnBeginGeocode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeRequest request = ((OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeRequest)(inValues[0]));
            return this.BeginGeocode(request, callback, asyncState);
        }
        
        private object[] OnEndGeocode(System.IAsyncResult result) {
            OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeResponse retVal = this.EndGeocode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGeocodeCompleted(object state) {
            if ((this.GeocodeCompleted != null)) {
                System.ServiceModel.ClientBase<OBMERA.Core.WPF.Base.BingMapsServiceProxy.IGeocodeService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<OBMERA.Core.WPF.Base.BingMapsServiceProxy.IGeocodeService>.InvokeAsyncCompletedEventArgs)(state));
                this.GeocodeCompleted(this, new OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Returns a geocode result for a given textual query.
        /// </summary>
        public void GeocodeAsync(OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeRequest request) {
            this.GeocodeAsync(request, null);
        }
        
        /// <summary>
        /// Returns a geocode result for a given textual query.
        /// </summary>
        public void GeocodeAsync(OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeRequest request, object userState) {
            if ((this.onBeginGeocodeDelegate == null)) {
                this.onBeginGeocodeDelegate = new BeginOperationDelegate(this.OnBeginGeocode);
            }
            if ((this.onEndGeocodeDelegate == null)) {
                this.onEndGeocodeDelegate = new EndOperationDelegate(this.OnEndGeocode);
            }
            if ((this.onGeocodeCompletedDelegate == null)) {
                this.onGeocodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGeocodeCompleted);
            }
            base.InvokeAsync(this.onBeginGeocodeDelegate, new object[] {
                        request}, this.onEndGeocodeDelegate, this.onGeocodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a geocode result for the requested coordinates.
        /// </summary>
        public OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeResponse ReverseGeocode(OBMERA.Core.WPF.Base.BingMapsServiceProxy.ReverseGeocodeRequest request) {
            return base.Channel.ReverseGeocode(request);
        }
        
        /// <summary>
        /// Returns a geocode result for the requested coordinates.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReverseGeocode(OBMERA.Core.WPF.Base.BingMapsServiceProxy.ReverseGeocodeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReverseGeocode(request, callback, asyncState);
        }
        
        /// <summary>
        /// Returns a geocode result for the requested coordinates.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeResponse EndReverseGeocode(System.IAsyncResult result) {
            return base.Channel.EndReverseGeocode(result);
        }
        
        private System.IAsyncResult OnBeginReverseGeocode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            OBMERA.Core.WPF.Base.BingMapsServiceProxy.ReverseGeocodeRequest request = ((OBMERA.Core.WPF.Base.BingMapsServiceProxy.ReverseGeocodeRequest)(inValues[0]));
            return this.BeginReverseGeocode(request, callback, asyncState);
        }
        
        private object[] OnEndReverseGeocode(System.IAsyncResult result) {
            OBMERA.Core.WPF.Base.BingMapsServiceProxy.GeocodeResponse retVal = this.EndReverseGeocode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnReverseGeocodeCompleted(object state) {
            if ((this.ReverseGeocodeCompleted != null)) {
                System.ServiceModel.ClientBase<OBMERA.Core.WPF.Base.BingMapsServiceProxy.IGeocodeService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<OBMERA.Core.WPF.Base.BingMapsServiceProxy.IGeocodeService>.InvokeAsyncCompletedEventArgs)(state));
                this.ReverseGeocodeCompleted(this, new OBMERA.Core.WPF.Base.BingMapsServiceProxy.ReverseGeocodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Returns a geocode result for the requested coordinates.
        /// </summary>
        public void ReverseGeocodeAsync(OBMERA.Core.WPF.Base.BingMapsServiceProxy.ReverseGeocodeRequest request) {
            this.ReverseGeocodeAsync(request, null);
        }
        
        /// <summary>
        /// Returns a geocode result for the requested coordinates.
        /// </summary>
        public void ReverseGeocodeAsync(OBMERA.Core.WPF.Base.BingMapsServiceProxy.ReverseGeocodeRequest request, object userState) {
            if ((this.onBeginReverseGeocodeDelegate == null)) {
                this.onBeginReverseGeocodeDelegate = new BeginOperationDelegate(this.OnBeginReverseGeocode);
            }
            if ((this.onEndReverseGeocodeDelegate == null)) {
                this.onEndReverseGeocodeDelegate = new EndOperationDelegate(this.OnEndReverseGeocode);
            }
            if ((this.onReverseGeocodeCompletedDelegate == null)) {
                this.onReverseGeocodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReverseGeocodeCompleted);
            }
            base.InvokeAsync(this.onBeginReverseGeocodeDelegate, new object[] {
                        request}, this.onEndReverseGeocodeDelegate, this.onReverseGeocodeCompletedDelegate, userState);
        }
    }
}
