using System.ServiceModel;
using System.ServiceModel.Web;

namespace CodingService
{
    /// <summary>
    /// Serves the Silverlight client access policy at the root of the service's address
    /// </summary>
    [ServiceContract]
    public interface ICrossDomainService
    {
        /// <summary>
        /// The policy file
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "/clientaccesspolicy.xml")]
        System.ServiceModel.Channels.Message ProvidePolicyFile();
    }
}
