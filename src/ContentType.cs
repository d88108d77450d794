/*
 * Makes a WCF web endpoint take every request body as raw data, whatever its Content-Type.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Net.Mail;
using System.Web.UI;
using System.ServiceModel.Security;
using System.ServiceModel.Web;

namespace RestService
{
    public class ContentType : WebContentTypeMapper
    {
        public override WebContentFormat GetMessageFormatForContentType(string contentType)
        {
            // Returning Raw for any content type skips the built-in JSON and XML deserialization.
            return WebContentFormat.Raw;
        }
    }
}
