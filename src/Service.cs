/*
 * Runs a small WCF web service that accepts a POST to "record", parses the body as JSON into a
 * JData object and writes that object back as JSON. Open builds and starts the host, which the
 * caller must close, and Main keeps it running from the console.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using Newtonsoft.Json;

namespace RestService
{
    /// <summary>
    /// Takes a posted body, whatever its content type, reads its record and answers that record as JSON.
    /// </summary>
    [ServiceContract]
    public class Service
    {
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "record")]
        public Stream Record(Stream body)
        {
            // Reads the whole body as text. The reply is built from JData rather than the raw
            // body, so only what JData keeps comes back.
            JData data = JsonConvert.DeserializeObject<JData>(new StreamReader(body).ReadToEnd());
            // WebOperationContext.Current exists only while a request is being handled, so the
            // content type has to be set here, before returning.
            WebOperationContext.Current.OutgoingResponse.ContentType = "application/json";
            return new MemoryStream(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data)));
        }

        public static WebServiceHost Open(string address)
        {
            WebServiceHost host = new WebServiceHost(typeof(Service), new Uri(address));
            // The empty relative address puts the operation at the base address plus "record". The
            // ContentType instance acts as the binding's content-type mapper.
            host.AddServiceEndpoint(typeof(Service), new WebHttpBinding { ContentTypeMapper = new ContentType() }, "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            // The first argument, if given, replaces the default address.
            WebServiceHost host = Open(args.Length > 0 ? args[0] : "http://localhost:8080/");
            Console.WriteLine("Listening at " + host.BaseAddresses[0] + "; press Enter to stop.");
            Console.ReadLine();
            host.Close();
        }
    }
}
