using System;
using System.ServiceModel;
 
namespace BaseApplicationClasses.SUS
{
    /// <summary>
    /// Base service interface
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName="SUS.ISolbeniaUpdateService")]
    public interface ISolbeniaUpdateService
    {
        [OperationContractAttribute(Action="http://tempuri.org/ISolbeniaUpdateService/Install", ReplyAction="http://tempuri.org/ISolbeniaUpdateService/InstallResponse")]
        bool Install(BaseApplicationClasses.SUS.UpdateInfo info);
        
        [OperationContractAttribute(Action="http://tempuri.org/ISolbeniaUpdateService/Ping", ReplyAction="http://tempuri.org/ISolbeniaUpdateService/PingResponse")]
        bool Ping();
    }
}
