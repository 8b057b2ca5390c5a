/*
 * Checks that gateway webhook JSON deserializes into HookData: the snake_case event_type lands in
 * EventType, and the nested reply data is reachable under Data.
 */
using Newtonsoft.Json;
using WhatsupAPISDK.Models;
using Xunit;

namespace WhatsupAPISDK.Tests
{
    public class HookDataTests
    {
        [Fact]
        public void A_list_reply_event_reads_the_selected_row()
        {
            // Newtonsoft accepts this single-quoted JSON; isGroupMsg is sent as null, and the test
            // expects it to read back as false.
            var hook = JsonConvert.DeserializeObject<HookData>(
                "{'event_type':'message','instanceId':'i7','data':{'type':'list_response','isGroupMsg':null," +
                "'listResponse':{'title':'One','listType':1,'singleSelectReply':{'selectedRowId':'r1'}},'sender':{'pushname':'Sara'}}}");
            Assert.Equal("message", hook.EventType);
            Assert.Equal("i7", hook.InstanceId);
            Assert.Equal("r1", hook.Data.listResponse.singleSelectReply.selectedRowId);
            Assert.Equal("Sara", hook.Data.sender.pushname);
            Assert.False(hook.Data.isGroupMsg);
        }

        [Fact]
        public void A_button_reply_event_reads_the_selected_button()
        {
            // A button reply carries selectedButtonId directly on data, with no nested reply
            // object.
            var hook = JsonConvert.DeserializeObject<HookData>(
                "{'event_type':'message','instanceId':'i7','data':{'type':'buttons_response','selectedButtonId':'b2'}}");
            Assert.Equal("b2", hook.Data.selectedButtonId);
        }
    }
}
