/*
 * Opens the service on a fixed loopback address for each test and posts to it over HTTP. The tests
 * check that a record comes back unchanged and that a failed request does not stop the host.
 */
using System.Net;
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
                // The body is JSON but is labelled application/xml, so a pass shows the endpoint
                // reads it despite that label.
                client.Headers[HttpRequestHeader.ContentType] = "application/xml";
                return client.UploadString(Address + "record", body);
            }
        }

        [Fact]
        public void PostedRecordComesBackWithItsFields()
        {
            // Disposing the host closes it, which frees the port for the next test to open.
            using (Service.Open(Address))
            {
                string body = "{\"record\":{\"name\":\"Ann\",\"age\":42,\"member\":true}}";
                // The exact string comparison means field order and formatting must survive the
                // round trip.
                Assert.Equal(body, Post(body));
            }
        }

        [Fact]
        public void RecordNamingAFieldTwiceIsRefusedAndTheServiceGoesOn()
        {
            using (Service.Open(Address))
            {
                // UploadString throws WebException when the reply has an error status; its
                // Response carries that status.
                WebException refused = Assert.Throws<WebException>(() => Post("{\"record\":{\"a\":1,\"a\":2}}"));
                Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)refused.Response).StatusCode);
                // The second post goes to the same host, which shows it still serves after the
                // refused request.
                Assert.Equal("{\"record\":{\"a\":1}}", Post("{\"record\":{\"a\":1}}"));
            }
        }
    }
}
