/*
 * Tests how the gateway's replies and failures come back: a successful GET is read into
 * responsesWhatsapp, a failed HTTP status and an unreachable host each become a reply with Status
 * false and a fixed message, and a body that is not JSON throws.
 */
using System;
using System.Threading.Tasks;
using WhatsupAPISDK.Models;
using Xunit;

namespace WhatsupAPISDK.Tests
{
    public class WebAPICallerTests
    {
        [Fact]
        public async Task CallGETService_gets_the_route_and_reads_the_reply()
        {
            using (var gateway = new Gateway(200, "{\"Status\":true,\"Message\":\"up\",\"numberExists\":null}"))
            {
                // WebAPICaller is used directly here, and the route has no leading slash because
                // BaseURL already ends in one.
                var reply = await new WebAPICaller(gateway.BaseURL).CallGETService<responsesWhatsapp>("checksession");
                Assert.Equal("GET", gateway.Method);
                Assert.Equal("/checksession", gateway.Path);
                Assert.True(reply.Status);
                Assert.Equal("up", reply.Message);
            }
        }

        [Fact]
        public async Task A_failed_status_comes_back_as_the_session_message()
        {
            // The body claims Status true, but the 401 status decides the result: the reply comes
            // back with Status false, a fixed message and ErrorNumber 0.
            using (var gateway = new Gateway(401, "{\"Status\":true,\"Message\":\"denied\"}"))
            {
                var reply = await new Whatsup(gateway.BaseURL).getqr(new WhatsupRequest { username = "u", password = "x" });
                Assert.False(reply.Status);
                Assert.Equal("5توجد مشكلة في الجلسة يرجى الدخول مرة اخرى", reply.Message);
                Assert.Equal(0, reply.ErrorNumber);
            }
        }

        [Fact]
        public async Task An_unreachable_gateway_comes_back_as_404()
        {
            // FreePort returns a port that was free a moment before, so the connection is refused;
            // the request sent here is empty.
            var reply = await new Whatsup($"http://127.0.0.1:{Gateway.FreePort()}/").checksession(new WhatsupRequest());
            Assert.False(reply.Status);
            Assert.Equal(404, reply.ErrorNumber);
            Assert.Equal("تأكد من توفر الإنترنت في جهازك", reply.Message);
        }

        [Fact]
        public async Task A_reply_that_is_not_json_throws()
        {
            using (var gateway = new Gateway(200, "<html>not json</html>"))
            {
                // Only the start of the exception message is checked.
                var error = await Assert.ThrowsAsync<Exception>(() =>
                    new Whatsup(gateway.BaseURL).checksession(new WhatsupRequest { username = "u", password = "p" }));
                Assert.StartsWith("توجد مشكلة   يرجى الدخول مرة اخرى", error.Message);
            }
        }
    }
}
