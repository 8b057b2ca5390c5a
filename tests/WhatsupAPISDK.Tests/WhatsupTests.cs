/*
 * Checks each Whatsup call end to end against a loopback Gateway. Post builds a client on the
 * listener's address and runs one call. It then asserts that the method was POST, that the path
 * was the route, and that the posted JSON matches the expected body. Each test then reads one
 * member of the shared canned Reply. Together the tests fix the wire shape of every request,
 * including which members are left out and how values keep their JSON types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using WhatsupAPISDK.Models;
using Xunit;

namespace WhatsupAPISDK.Tests
{
    public class WhatsupTests
    {
        /// <summary>
        /// One reply fills every member the tests read, so each test can pick its own: id for the
        /// sends, qr for getqr, Message for checksession and numberExists for checknumber.
        /// </summary>
        const string Reply = "{'Status':true,'Message':'connected','id':'m1','qr':'q1','numberExists':true}";

        /// <summary>
        /// Runs one call against a listener and checks that it posted expectedBody to route.
        /// </summary>
        static async Task<responsesWhatsapp> Post(string route, string expectedBody, Func<Whatsup, Task<responsesWhatsapp>> call)
        {
            // Single quotes become double quotes so the listener returns standard JSON to the
            // client; the expected bodies stay single-quoted because JObject.Parse accepts them.
            using (var gateway = new Gateway(200, Reply.Replace('\'', '"')))
            {
                var reply = await call(new Whatsup(gateway.BaseURL));
                Assert.Equal("POST", gateway.Method);
                Assert.Equal("/" + route, gateway.Path);
                // Comparing parsed trees instead of strings ignores whitespace and quote style,
                // and passing the raw body as the message shows what was actually posted when the
                // check fails.
                Assert.True(JToken.DeepEquals(JObject.Parse(expectedBody), JObject.Parse(gateway.Body)), gateway.Body);
                return reply;
            }
        }

        [Fact]
        public async Task Sendmessage_posts_pass_and_reads_the_id()
        {
            // sendmessage is the one call whose password member is named pass on the wire, and its
            // recipient goes under number rather than mobile.
            var reply = await Post("sendmessage", "{'username':'u','pass':'p','message':'hi','number':'966500000001'}",
                w => w.sendmessage(new messages { username = "u", pass = "p", message = "hi", number = "966500000001" }));
            Assert.True(reply.Status);
            Assert.Equal("m1", reply.id);
        }

        [Fact]
        public async Task Getqr_reads_the_qr()
        {
            var reply = await Post("getqr", "{'username':'u','password':'p'}",
                w => w.getqr(new WhatsupRequest { username = "u", password = "p" }));
            Assert.Equal("q1", reply.qr);
        }

        [Fact]
        public async Task Checksession_reads_the_message()
        {
            var reply = await Post("checksession", "{'username':'u','password':'p'}",
                w => w.checksession(new WhatsupRequest { username = "u", password = "p" }));
            Assert.Equal("connected", reply.Message);
        }

        [Fact]
        public async Task Checknumber_sends_mobile_beside_the_credentials()
        {
            // mobile is added beside username and password, and the listener's numberExists true
            // must come back as true.
            var reply = await Post("checknumber", "{'username':'u','password':'p','mobile':'966500000001'}",
                w => w.checknumber(new CheckMobileNumberRequest { username = "u", password = "p", mobile = "966500000001" }));
            Assert.True(reply.numberExists);
        }

        [Fact]
        public async Task SendImage_leaves_out_the_members_not_given()
        {
            // The expected body has no fileName or other unset members, so the call must omit
            // them; isFile must travel as a JSON boolean, not a string.
            var reply = await Post("sendImage", "{'username':'u','password':'p','fileOrURL':'http://h/a.png','mobile':'9665','isFile':true}",
                w => w.sendImage(new sendimageorFile { username = "u", password = "p", fileOrURL = "http://h/a.png", mobile = "9665", isFile = true }));
            Assert.Equal("m1", reply.id);
        }

        [Fact]
        public async Task SendButton_sends_each_id_as_given()
        {
            // Button ids are posted as given: 1 must stay a JSON number and "b2" a JSON string,
            // while footer, left unset, must not appear.
            var reply = await Post("sendButton",
                "{'username':'u','password':'p','mobile':'9665','btns':{'title':'t','message':'m','buttons':[{'id':1,'text':'Yes'},{'id':'b2','text':'No'}]}}",
                w => w.sendButton(new SendButton
                {
                    username = "u", password = "p", mobile = "9665",
                    btns = new Buttonmessage
                    {
                        title = "t", message = "m",
                        buttons = new List<Button> { new Button { id = 1, text = "Yes" }, new Button { id = "b2", text = "No" } }
                    }
                }));
            Assert.Equal("m1", reply.id);
        }

        [Fact]
        public async Task SendList_sends_the_sections_and_rows()
        {
            // Sections nest under btns.list, each with its own rows; description is not set here
            // and must be absent from the body.
            var reply = await Post("sendList",
                "{'username':'u','password':'p','mobile':'9665','btns':{'title':'t','menu':'Open','list':[{'title':'s','rows':[{'rowId':'r1','title':'One'}]}]}}",
                w => w.sendList(new SendListMessage
                {
                    username = "u", password = "p", mobile = "9665",
                    btns = new ListMessageHolder
                    {
                        title = "t", menu = "Open",
                        list = new List<MessageList> { new MessageList { title = "s", rows = new List<MessageRow> { new MessageRow { rowId = "r1", title = "One" } } } }
                    }
                }));
            Assert.Equal("m1", reply.id);
        }

        [Fact]
        public async Task SendDynamicButton_sends_the_reply_buttons()
        {
            // type must be posted as the number 1, and buttonText as a nested object holding
            // displayText.
            var reply = await Post("sendDynamicButton",
                "{'username':'u','password':'p','mobile':'9665','btns':{'message':'m','dynamicReplyButtons':[{'buttonId':'d1','buttonText':{'displayText':'Go'},'type':1}]}}",
                w => w.sendDynamicButton(new SendButtonDynamic
                {
                    username = "u", password = "p", mobile = "9665",
                    btns = new DynamicButton
                    {
                        message = "m",
                        dynamicReplyButtons = new List<DynamicReplyButton> { new DynamicReplyButton { buttonId = "d1", buttonText = new ButtonText { displayText = "Go" }, type = 1 } }
                    }
                }));
            Assert.Equal("m1", reply.id);
        }

        [Fact]
        public async Task SendLocation_sends_the_coordinates_unparsed()
        {
            // Latitude and longitude are strings and must reach the wire unchanged as strings,
            // with no conversion to numbers or reformatting.
            var reply = await Post("sendLocation",
                "{'username':'u','password':'p','mobile':'9665','loca':{'latitude':'24.7136','longitude':'46.6753','title':'Riyadh'}}",
                w => w.sendLocation(new SendLocationRequest
                {
                    username = "u", password = "p", mobile = "9665",
                    loca = new SendLocation { latitude = "24.7136", longitude = "46.6753", title = "Riyadh" }
                }));
            Assert.Equal("m1", reply.id);
        }
    }
}
