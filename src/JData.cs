/*
 * Data contract whose single record member carries a JsonDictionary of arbitrary name/value pairs.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Net.Mail;
using System.Web.UI;
using System.ServiceModel.Security;
using System.ServiceModel.Web;

namespace RestService
{
    [DataContract]
    public class JData
    {
        [DataMember]
        public JsonDictionary record { get; set; }
    }
}
