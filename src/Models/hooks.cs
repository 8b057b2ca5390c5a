/*
 * Describes the JSON of incoming event notifications for deserialization with Newtonsoft.Json.
 * HookData is the envelope, holding an event type, an instance id and a Data message. Data nests
 * the sender, whose picture sits in ProfilePicThumbObj, and a list reply, whose chosen row sits in
 * SingleSelectReply. JsonProperty binds each JSON key to its property, for example event_type to
 * EventType.
 */
using Newtonsoft.Json;

namespace WhatsupAPISDK.Models
{
    /// <summary>
    /// Reply to a list message. When the JSON holds null for a key marked NullValueHandling.Ignore,
    /// the property is left unset rather than assigned.
    /// </summary>
    public class ListResponse
    {
        [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }

        /// <summary>
        /// An int, so a missing or null listType reads as 0.
        /// </summary>
        [JsonProperty("listType", NullValueHandling = NullValueHandling.Ignore)]
        public int listType { get; set; }

        [JsonProperty("singleSelectReply", NullValueHandling = NullValueHandling.Ignore)]
        public SingleSelectReply singleSelectReply { get; set; }
    }

    public class SingleSelectReply
    {
        [JsonProperty("selectedRowId")]
        public string selectedRowId { get; set; }
    }
  
    public class ProfilePicThumbObj
    {
        [JsonProperty("img")]
        public string img { get; set; }

        [JsonProperty("imgFull")]
        public string imgFull { get; set; }
    }

    /// <summary>
    /// Sender details. Flags without NullValueHandling.Ignore need true or false in the JSON,
    /// because Newtonsoft.Json cannot assign null to a bool and throws.
    /// </summary>
    public class senderData
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("isBusiness")]
        public bool isBusiness { get; set; }

        [JsonProperty("isEnterprise")]
        public bool isEnterprise { get; set; }

        [JsonProperty("isMyContact")]
        public bool isMyContact { get; set; }

        [JsonProperty("isMe")]
        public bool isMe { get; set; }

        [JsonProperty("pushname")]
        public string pushname { get; set; }

        [JsonProperty("formattedName")]
        public string formattedName { get; set; }

        [JsonProperty("profilePicThumbObj", NullValueHandling = NullValueHandling.Ignore)]
        public ProfilePicThumbObj profilePicThumbObj { get; set; }
    }

    public class Data
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("from")]
        public string From { get; set; }

        [JsonProperty("to")]
        public string To { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("body")]
        public string Body { get; set; }
        [JsonProperty("media", NullValueHandling = NullValueHandling.Ignore)]
        public string Media { get; set; }

        /// <summary>
        /// With Ignore, a null isGroupMsg is skipped and the bool stays false, so null and false
        /// read the same.
        /// </summary>
        [JsonProperty("isGroupMsg", NullValueHandling = NullValueHandling.Ignore)]
        public bool isGroupMsg { get; set; }

        [JsonProperty("isMedia", NullValueHandling = NullValueHandling.Ignore)]
        public bool isMedia { get; set; }

        [JsonProperty("fromMe")]
        public bool FromMe { get; set; }
        [JsonProperty("isForwarded")]
        public bool IsForwarded { get; set; }
        /// <summary>
        /// No Ignore setting here, so a null time throws during deserialization, since a long
        /// cannot hold null.
        /// </summary>
        [JsonProperty("time")]
        public long Time { get; set; }
        [JsonProperty("clientUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string clientUrl { get; set; }

        [JsonProperty("listResponse", NullValueHandling = NullValueHandling.Ignore)]
        public ListResponse listResponse { get; set; }

        [JsonProperty("selectedButtonId", NullValueHandling = NullValueHandling.Ignore)]
        public string selectedButtonId { get; set; }

        [JsonProperty("selectedId", NullValueHandling = NullValueHandling.Ignore)]
        public string selectedId { get; set; }

        /// <summary>
        /// Absent, null and a real index of 0 all read as 0.
        /// </summary>
        [JsonProperty("selectedIndex", NullValueHandling = NullValueHandling.Ignore)]
        public int selectedIndex { get; set; }

        [JsonProperty("sender", NullValueHandling = NullValueHandling.Ignore)]
        public senderData sender { get; set; }
    }

    public class HookData
    {
        [JsonProperty("event_type", NullValueHandling = NullValueHandling.Ignore)]
        public   string EventType { get; set; }

        [JsonProperty("instanceId", NullValueHandling = NullValueHandling.Ignore)]
        public string InstanceId { get; set; }

        [JsonProperty("data", NullValueHandling = NullValueHandling.Ignore)]
        public Data Data { get; set; }
    }
}
