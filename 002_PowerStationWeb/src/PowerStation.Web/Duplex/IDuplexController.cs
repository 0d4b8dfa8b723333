/*
 * Contract for reading the stored browser value and pushing trigger data one-way to registered
 * browsers.
 */
namespace PowerStation.Web.Duplex
{
    using System.ServiceModel;


    [ServiceContract()]
    public interface IDuplexController
    {
        [OperationContract()]
        string GetValue();

        [OperationContract(IsOneWay = true)]
        void SendTriggerAuditData(string data, string sessionId);

    }
}
