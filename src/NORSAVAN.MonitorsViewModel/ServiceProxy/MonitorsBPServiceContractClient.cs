/*
 * Every monitor business-process operation is forwarded over WCF: the client class derives from
 * ClientBase for the IMonitorsBPServiceContract contract, and each method passes its argument
 * object unchanged to base.Channel and returns the service's reply. MonitorsVM names this class by
 * its full type name as its remote business process type, next to the service name MonitorsBP.svc.
 * Operations come in pairs, a blocking call and a Task-returning Async call. The constructors only
 * decide which endpoint and binding the channel will use. No state is kept here beyond what
 * ClientBase holds for the channel.
 */
namespace NORSAVAN.MonitorsViewModel.ServiceProxy
{
    
    
    /// <summary>
    /// The debugger steps over these members rather than into them, so stepping into a call does
    /// not stop in the forwarding body.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MonitorsBPServiceContractClient : global::System.ServiceModel.ClientBase<IMonitorsBPServiceContract>, IMonitorsBPServiceContract {
        
        /// <summary>
        /// With no arguments, ClientBase reads the endpoint for this contract from the application
        /// configuration. If the configuration holds none, or more than one without a name being
        /// given, construction throws.
        /// </summary>
        public MonitorsBPServiceContractClient() {
        }
        
        /// <summary>
        /// Picks a named endpoint element from configuration, so the name must match an endpoint
        /// whose contract is this service contract.
        /// </summary>
        public MonitorsBPServiceContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Takes the binding and behaviors from the named configuration endpoint but replaces its
        /// address with the given string. This points the same settings at another host.
        /// </summary>
        public MonitorsBPServiceContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, but the address is passed as an EndpointAddress, which can
        /// also carry identity and headers.
        /// </summary>
        public MonitorsBPServiceContractClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the channel without reading configuration, with the caller supplying both binding
        /// and address. The binding must match what the service exposes or calls fail at runtime.
        /// </summary>
        public MonitorsBPServiceContractClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Blocks the calling thread until the reply arrives, and the first use of Channel opens
        /// the client if it is not yet open. Transport or service failures surface as
        /// CommunicationException or FaultException, not as a return value. A faulted ClientBase
        /// cannot be reused, so after such a failure callers must abort it and create a new client.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> Insert(global::OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.Insert(InputArgs);
        }
        
        /// <summary>
        /// Returns the channel's Task for the same operation as Insert, so the caller's thread is
        /// not held while the service works.
        /// </summary>
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity>> InsertAsync(global::OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.InsertAsync(InputArgs);
        }
        
        /// <summary>
        /// The batch form is still one Channel call, so whatever the input args hold travels in a
        /// single request and comes back in a single reply.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> BatchInsert(global::OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchInsert(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_BatchInsertReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity>> BatchInsertAsync(global::OBMERA.Core.NORSAVAN.Base.AB_BatchInsertInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchInsertAsync(InputArgs);
        }
        
        public global::OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> Fetch(global::OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.Fetch(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity>> FetchAsync(global::OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.FetchAsync(InputArgs);
        }
        
        /// <summary>
        /// Unlike insert, fetch, select and update, the delete family returns non-generic
        /// return-args types, while its input args are still generic over MonitorsEntity.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs Delete(global::OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.Delete(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs> DeleteAsync(global::OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.DeleteAsync(InputArgs);
        }
        
        public global::OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs BatchDelete(global::OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchDelete(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteReturnArgs> BatchDeleteAsync(global::OBMERA.Core.NORSAVAN.Base.AB_BatchPermDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchDeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// SoftDelete, BatchSoftDelete, RestoreSoftDelete and BatchRestoreSoftDelete are separate
        /// contract operations from Delete. This class adds no check linking them, so any rule such
        /// as restoring only soft-deleted records must be kept by the service.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs SoftDelete(global::OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.SoftDelete(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteReturnArgs> SoftDeleteAsync(global::OBMERA.Core.NORSAVAN.Base.AB_SoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.SoftDeleteAsync(InputArgs);
        }
        
        public global::OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs BatchSoftDelete(global::OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchSoftDelete(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteReturnArgs> BatchSoftDeleteAsync(global::OBMERA.Core.NORSAVAN.Base.AB_BatchSoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchSoftDeleteAsync(InputArgs);
        }
        
        public global::OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs RestoreSoftDelete(global::OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.RestoreSoftDelete(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteReturnArgs> RestoreSoftDeleteAsync(global::OBMERA.Core.NORSAVAN.Base.AB_RestoreSoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.RestoreSoftDeleteAsync(InputArgs);
        }
        
        public global::OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs BatchRestoreSoftDelete(global::OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDelete(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteReturnArgs> BatchRestoreSoftDeleteAsync(global::OBMERA.Core.NORSAVAN.Base.AB_BatchRestoreSoftDeleteInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchRestoreSoftDeleteAsync(InputArgs);
        }
        
        /// <summary>
        /// Select and Fetch have the same shape here, a generic input args in and a generic return
        /// args out. Any difference between them lies entirely in the service.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> Select(global::OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.Select(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity>> SelectAsync(global::OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.SelectAsync(InputArgs);
        }
        
        /// <summary>
        /// Update and BatchUpdate return generic return args, unlike the delete calls, so the reply
        /// type can carry MonitorsEntity data back to the caller.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> Update(global::OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.Update(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity>> UpdateAsync(global::OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.UpdateAsync(InputArgs);
        }
        
        public global::OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> BatchUpdate(global::OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchUpdate(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity>> BatchUpdateAsync(global::OBMERA.Core.NORSAVAN.Base.AB_BatchUpdateInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.BatchUpdateAsync(InputArgs);
        }
        
        /// <summary>
        /// Whatever ProcessRequest does is decided by the service from the input args. This method
        /// only forwards them and returns the reply.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> ProcessRequest(global::OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.ProcessRequest(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity>> ProcessRequestAsync(global::OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestInputArgs<NORSAVAN.MonitorsDataEntity.MonitorsEntity> InputArgs) {
            return base.Channel.ProcessRequestAsync(InputArgs);
        }
        
        /// <summary>
        /// The title and message calls take input args that are not generic over MonitorsEntity,
        /// unlike the data operations above.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs am_GetTitleService(global::OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleService(InputArgs);
        }
        
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_GetTitleReturnArgs> am_GetTitleServiceAsync(global::OBMERA.Core.NORSAVAN.Base.AB_GetTitleInputArgs InputArgs) {
            return base.Channel.am_GetTitleServiceAsync(InputArgs);
        }
        
        /// <summary>
        /// The reply type is AB_GetMessageForRecordReturnArgs while the input is
        /// AB_GetMessageTextForRecordInputArgs, so code pairing these types must use the names as
        /// declared here.
        /// </summary>
        public global::OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(global::OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordService(InputArgs);
        }
        
        /// <summary>
        /// Like every Async method here, this returns the channel's Task directly without awaiting
        /// it, so no continuation runs in this class and any failure of the call is observed
        /// through the task.
        /// </summary>
        public global::System.Threading.Tasks.Task<global::OBMERA.Core.NORSAVAN.Base.AB_GetMessageForRecordReturnArgs> am_GetMessageTextForRecordServiceAsync(global::OBMERA.Core.NORSAVAN.Base.AB_GetMessageTextForRecordInputArgs InputArgs) {
            return base.Channel.am_GetMessageTextForRecordServiceAsync(InputArgs);
        }
    }
}
