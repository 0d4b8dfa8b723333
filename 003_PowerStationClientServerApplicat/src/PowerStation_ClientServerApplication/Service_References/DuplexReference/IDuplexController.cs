namespace PowerStationClient.DuplexReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DuplexReference.IDuplexController")]
    public interface IDuplexController {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDuplexController/GetValue", ReplyAction="http://tempuri.org/IDuplexController/GetValueResponse")]
        System.IAsyncResult BeginGetValue(System.AsyncCallback callback, object asyncState);
        
        string EndGetValue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/IDuplexController/SendTriggerAuditData")]
        System.IAsyncResult BeginSendTriggerAuditData(string data, string sessionId, System.AsyncCallback callback, object asyncState);
        
        void EndSendTriggerAuditData(System.IAsyncResult result);
    }
}
