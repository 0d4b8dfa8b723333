namespace PowerStationClient.BrowserReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", Name="DBNotification", ConfigurationName="BrowserReference.DBNotification", CallbackContract=typeof(PowerStationClient.BrowserReference.DBNotificationCallback))]
    public interface DBNotification {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/DBNotification/SubscribeToNotifications")]
        System.IAsyncResult BeginSubscribeToNotifications(string browserName, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribeToNotifications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/DBNotification/UnsubscribeToNotifications")]
        System.IAsyncResult BeginUnsubscribeToNotifications(System.AsyncCallback callback, object asyncState);
        
        void EndUnsubscribeToNotifications(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface DBNotificationCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/DBNotification/SendNotificationToClients")]
        void SendNotificationToClients(string data);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SendNotificationToClientsReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SendNotificationToClientsReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string data {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DBNotificationClient : System.ServiceModel.DuplexClientBase<PowerStationClient.BrowserReference.DBNotification>, PowerStationClient.BrowserReference.DBNotification {
        
        private System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.BeginOperationDelegate onBeginSubscribeToNotificationsDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.EndOperationDelegate onEndSubscribeToNotificationsDelegate;
        
        private System.Threading.SendOrPostCallback onSubscribeToNotificationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.BeginOperationDelegate onBeginUnsubscribeToNotificationsDelegate;
        
        private System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.EndOperationDelegate onEndUnsubscribeToNotificationsDelegate;
        
        private System.Threading.SendOrPostCallback onUnsubscribeToNotificationsCompletedDelegate;
        
        public DBNotificationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                this(new DBNotificationClientCallback(), binding, remoteAddress) {
        }
        
        private DBNotificationClient(DBNotificationClientCallback callbackImpl, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(new System.ServiceModel.InstanceContext(callbackImpl), binding, remoteAddress) {
            callbackImpl.Initialize(this);
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SubscribeToNotificationsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnsubscribeToNotificationsCompleted;
        
        public event System.EventHandler<SendNotificationToClientsReceivedEventArgs> SendNotificationToClientsReceived;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PowerStationClient.BrowserReference.DBNotification.BeginSubscribeToNotifications(string browserName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubscribeToNotifications(browserName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void PowerStationClient.BrowserReference.DBNotification.EndSubscribeToNotifications(System.IAsyncResult result) {
            base.Channel.EndSubscribeToNotifications(result);
        }
        
        private System.IAsyncResult OnBeginSubscribeToNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string browserName = ((string)(inValues[0]));
            return ((PowerStationClient.BrowserReference.DBNotification)(this)).BeginSubscribeToNotifications(browserName, callback, asyncState);
        }
        
        private object[] OnEndSubscribeToNotifications(System.IAsyncResult result) {
            ((PowerStationClient.BrowserReference.DBNotification)(this)).EndSubscribeToNotifications(result);
            return null;
        }
        
        private void OnSubscribeToNotificationsCompleted(object state) {
            if ((this.SubscribeToNotificationsCompleted != null)) {
                System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.InvokeAsyncCompletedEventArgs)(state));
                this.SubscribeToNotificationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubscribeToNotificationsAsync(string browserName) {
            if ((this.onBeginSubscribeToNotificationsDelegate == null)) {
                this.onBeginSubscribeToNotificationsDelegate = new System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.BeginOperationDelegate(this.OnBeginSubscribeToNotifications);
            }
            if ((this.onEndSubscribeToNotificationsDelegate == null)) {
                this.onEndSubscribeToNotificationsDelegate = new System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.EndOperationDelegate(this.OnEndSubscribeToNotifications);
            }
            if ((this.onSubscribeToNotificationsCompletedDelegate == null)) {
                this.onSubscribeToNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubscribeToNotificationsCompleted);
            }
            base.InvokeAsync(this.onBeginSubscribeToNotificationsDelegate, new object[] {
                        browserName}, this.onEndSubscribeToNotificationsDelegate, this.onSubscribeToNotificationsCompletedDelegate, null);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PowerStationClient.BrowserReference.DBNotification.BeginUnsubscribeToNotifications(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnsubscribeToNotifications(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void PowerStationClient.BrowserReference.DBNotification.EndUnsubscribeToNotifications(System.IAsyncResult result) {
            base.Channel.EndUnsubscribeToNotifications(result);
        }
        
        private System.IAsyncResult OnBeginUnsubscribeToNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((PowerStationClient.BrowserReference.DBNotification)(this)).BeginUnsubscribeToNotifications(callback, asyncState);
        }
        
        private object[] OnEndUnsubscribeToNotifications(System.IAsyncResult result) {
            ((PowerStationClient.BrowserReference.DBNotification)(this)).EndUnsubscribeToNotifications(result);
            return null;
        }
        
        private void OnUnsubscribeToNotificationsCompleted(object state) {
            if ((this.UnsubscribeToNotificationsCompleted != null)) {
                System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.InvokeAsyncCompletedEventArgs)(state));
                this.UnsubscribeToNotificationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnsubscribeToNotificationsAsync() {
            if ((this.onBeginUnsubscribeToNotificationsDelegate == null)) {
                this.onBeginUnsubscribeToNotificationsDelegate = new System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.BeginOperationDelegate(this.OnBeginUnsubscribeToNotifications);
            }
            if ((this.onEndUnsubscribeToNotificationsDelegate == null)) {
                this.onEndUnsubscribeToNotificationsDelegate = new System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.EndOperationDelegate(this.OnEndUnsubscribeToNotifications);
            }
            if ((this.onUnsubscribeToNotificationsCompletedDelegate == null)) {
                this.onUnsubscribeToNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnsubscribeToNotificationsCompleted);
            }
            base.InvokeAsync(this.onBeginUnsubscribeToNotificationsDelegate, null, this.onEndUnsubscribeToNotificationsDelegate, this.onUnsubscribeToNotificationsCompletedDelegate, null);
        }
        
        private void OnSendNotificationToClientsReceived(object state) {
            if ((this.SendNotificationToClientsReceived != null)) {
                object[] results = ((object[])(state));
                this.SendNotificationToClientsReceived(this, new SendNotificationToClientsReceivedEventArgs(results, null, false, null));
            }
        }
        
        protected override PowerStationClient.BrowserReference.DBNotification CreateChannel() {
            return new DBNotificationClientChannel(this);
        }
        
        private class DBNotificationClientCallback : object, PowerStationClient.BrowserReference.DBNotificationCallback {
            
            private DBNotificationClient proxy;
            
            public void Initialize(DBNotificationClient proxy) {
                this.proxy = proxy;
            }
            
            public void SendNotificationToClients(string data) {
                this.proxy.OnSendNotificationToClientsReceived(new object[] {
                            data});
            }
        }
        
        private class DBNotificationClientChannel : System.ServiceModel.ClientBase<PowerStationClient.BrowserReference.DBNotification>.ChannelBase<PowerStationClient.BrowserReference.DBNotification>, PowerStationClient.BrowserReference.DBNotification {
            
            public DBNotificationClientChannel(System.ServiceModel.DuplexClientBase<PowerStationClient.BrowserReference.DBNotification> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSubscribeToNotifications(string browserName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = browserName;
                System.IAsyncResult _result = base.BeginInvoke("SubscribeToNotifications", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSubscribeToNotifications(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SubscribeToNotifications", _args, result);
            }
            
            public System.IAsyncResult BeginUnsubscribeToNotifications(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("UnsubscribeToNotifications", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUnsubscribeToNotifications(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UnsubscribeToNotifications", _args, result);
            }
        }
    }
}
