using System.Net;
using System.ServiceModel.Web;
using Xunit;

namespace RestService.Tests
{
    public class ServiceTests
    {
        const string Address = "http://127.0.0.1:8731/";

        // A new WebClient each time: WebClient drops its Content-Type after an upload, and Mono's
        // listener fails on a POST without one.
        static string Post(string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/xml";
                return client.UploadString(Address + "record", body);
            }
        }

        [Fact]
        public void PostedRecordComesBackWithItsFields()
        {
            WebServiceHost host = Service.Open(Address);
            try
            {
                string body = "{\"record\":{\"name\":\"Ann\",\"age\":42,\"member\":true}}";
                Assert.Equal(body, Post(body));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void RecordNamingAFieldTwiceIsRefusedAndTheServiceGoesOn()
        {
            WebServiceHost host = Service.Open(Address);
            try
            {
                WebException refused = Assert.Throws<WebException>(() => Post("{\"record\":{\"a\":1,\"a\":2}}"));
                Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)refused.Response).StatusCode);
                Assert.Equal("{\"record\":{\"a\":1}}", Post("{\"record\":{\"a\":1}}"));
            }
            finally
            {
                host.Close();
            }
        }
    }
}
