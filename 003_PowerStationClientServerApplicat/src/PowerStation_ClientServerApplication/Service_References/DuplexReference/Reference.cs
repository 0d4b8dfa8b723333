namespace PowerStationClient.DuplexReference {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetValueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetValueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DuplexControllerClient : System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>, PowerStationClient.DuplexReference.IDuplexController {
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate onBeginGetValueDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate onEndGetValueDelegate;
        
        private System.Threading.SendOrPostCallback onGetValueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate onBeginSendTriggerAuditDataDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate onEndSendTriggerAuditDataDelegate;
        
        private System.Threading.SendOrPostCallback onSendTriggerAuditDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public DuplexControllerClient() {
        }
        
        public DuplexControllerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DuplexControllerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DuplexControllerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DuplexControllerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an " +
                            "HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetValueCompletedEventArgs> GetValueCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendTriggerAuditDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PowerStationClient.DuplexReference.IDuplexController.BeginGetValue(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetValue(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string PowerStationClient.DuplexReference.IDuplexController.EndGetValue(System.IAsyncResult result) {
            return base.Channel.EndGetValue(result);
        }
        
        private System.IAsyncResult OnBeginGetValue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((PowerStationClient.DuplexReference.IDuplexController)(this)).BeginGetValue(callback, asyncState);
        }
        
        private object[] OnEndGetValue(System.IAsyncResult result) {
            string retVal = ((PowerStationClient.DuplexReference.IDuplexController)(this)).EndGetValue(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetValueCompleted(object state) {
            if ((this.GetValueCompleted != null)) {
                System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs)(state));
                this.GetValueCompleted(this, new GetValueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetValueAsync() {
            this.GetValueAsync(null);
        }
        
        public void GetValueAsync(object userState) {
            if ((this.onBeginGetValueDelegate == null)) {
                this.onBeginGetValueDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate(this.OnBeginGetValue);
            }
            if ((this.onEndGetValueDelegate == null)) {
                this.onEndGetValueDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate(this.OnEndGetValue);
            }
            if ((this.onGetValueCompletedDelegate == null)) {
                this.onGetValueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetValueCompleted);
            }
            base.InvokeAsync(this.onBeginGetValueDelegate, null, this.onEndGetValueDelegate, this.onGetValueCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PowerStationClient.DuplexReference.IDuplexController.BeginSendTriggerAuditData(string data, string sessionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendTriggerAuditData(data, sessionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void PowerStationClient.DuplexReference.IDuplexController.EndSendTriggerAuditData(System.IAsyncResult result) {
            base.Channel.EndSendTriggerAuditData(result);
        }
        
        private System.IAsyncResult OnBeginSendTriggerAuditData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string data = ((string)(inValues[0]));
            string sessionId = ((string)(inValues[1]));
            return ((PowerStationClient.DuplexReference.IDuplexController)(this)).BeginSendTriggerAuditData(data, sessionId, callback, asyncState);
        }
        
        private object[] OnEndSendTriggerAuditData(System.IAsyncResult result) {
            ((PowerStationClient.DuplexReference.IDuplexController)(this)).EndSendTriggerAuditData(result);
            return null;
        }
        
        private void OnSendTriggerAuditDataCompleted(object state) {
            if ((this.SendTriggerAuditDataCompleted != null)) {
                System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs)(state));
                this.SendTriggerAuditDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendTriggerAuditDataAsync(string data, string sessionId) {
            this.SendTriggerAuditDataAsync(data, sessionId, null);
        }
        
        public void SendTriggerAuditDataAsync(string data, string sessionId, object userState) {
            if ((this.onBeginSendTriggerAuditDataDelegate == null)) {
                this.onBeginSendTriggerAuditDataDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate(this.OnBeginSendTriggerAuditData);
            }
            if ((this.onEndSendTriggerAuditDataDelegate == null)) {
                this.onEndSendTriggerAuditDataDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate(this.OnEndSendTriggerAuditData);
            }
            if ((this.onSendTriggerAuditDataCompletedDelegate == null)) {
                this.onSendTriggerAuditDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendTriggerAuditDataCompleted);
            }
            base.InvokeAsync(this.onBeginSendTriggerAuditDataDelegate, new object[] {
                        data,
                        sessionId}, this.onEndSendTriggerAuditDataDelegate, this.onSendTriggerAuditDataCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override PowerStationClient.DuplexReference.IDuplexController CreateChannel() {
            return new DuplexControllerClientChannel(this);
        }
        
        private class DuplexControllerClientChannel : System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController>.ChannelBase<PowerStationClient.DuplexReference.IDuplexController>, PowerStationClient.DuplexReference.IDuplexController {
            
            public DuplexControllerClientChannel(System.ServiceModel.ClientBase<PowerStationClient.DuplexReference.IDuplexController> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetValue(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetValue", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetValue(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetValue", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendTriggerAuditData(string data, string sessionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = data;
                _args[1] = sessionId;
                System.IAsyncResult _result = base.BeginInvoke("SendTriggerAuditData", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSendTriggerAuditData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SendTriggerAuditData", _args, result);
            }
        }
    }
}
