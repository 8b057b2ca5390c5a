/*
 * Plain data classes that WebAPICaller posts as JSON request bodies or reads back as responses.
 * Most request types carry username, password and a target mobile, plus a nested payload such as
 * buttons, a list or a location. None has JSON attributes, so keys equal the property names. The
 * caller's settings drop null and default values, so unset members never reach the body.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WhatsupAPISDK.Models
{
    /// <summary>
    /// Text message request. Its credential goes out under the key pass, while the other request
    /// classes use password.
    /// </summary>
    public class messages
    {
        public string username { get; set; }
        public string pass { get; set; }
        public string message { get; set; }

        public string number { get; set; }
    }

    public class WhatsupRequest
    {
        public string username { get; set; }
        public string password { get; set; }
    }
    /// <summary>
    /// Adds the number to look up. The reply reports the result through
    /// responsesWhatsapp.numberExists.
    /// </summary>
    public class CheckMobileNumberRequest : WhatsupRequest
    {
        public string mobile { get; set; }
    }

    public class responses2
    {

        public string name { get; set; }
        public string status { get; set; }
        public string id { get; set; }
        public bool numberExists { get; set; }
    }

    /// <summary>
    /// Common result of every call. WebAPICaller also builds one locally on failure, with Status
    /// false and, for connection errors, ErrorNumber 404 and a fixed message.
    /// </summary>
    public class responsesWhatsapp
    {

        public string Message { get; set; }
        public int ErrorNumber { get; set; }
        public bool Status { get; set; }
        public string id { get; set; }
        public string qr { get; set; }
        public bool numberExists { get; set; }
    }

    public class SendButton
    {
        public string username { get; set; }
        public string password { get; set; }
        public string mobile { get; set; }
        public Buttonmessage btns { get; set; }
    }

     
    

    public class SendButtonDynamic
    {
        public string username { get; set; }
        public string password { get; set; }
        public string mobile { get; set; }
        public DynamicButton btns { get; set; }
    }

    public class Button
    {
        /// <summary>
        /// Declared as object, so the id is written as whatever type is assigned: a number becomes
        /// a JSON number and a string a JSON string.
        /// </summary>
        public object id { get; set; }
        public string text { get; set; }
        public string phoneNumber { get; set; }
        public string url { get; set; }
    }

    public class Buttonmessage
    {
        public string title { get; set; }
        public string message { get; set; }
        public string footer { get; set; }
        public List<Button> buttons { get; set; }
    }
    public class ButtonText
    {
        public string displayText { get; set; }
    }

    public class DynamicReplyButton
    {
        public string buttonId { get; set; }
        public ButtonText buttonText { get; set; }
        /// <summary>
        /// An int, so a type of 0 equals the default and is left out of the serialized body.
        /// </summary>
        public int type { get; set; }
    }

    public class DynamicButton
    {
        public string title { get; set; }
        public string message { get; set; }
        public string footer { get; set; }
        public List<DynamicReplyButton> dynamicReplyButtons { get; set; }
    }

    public class sendimageorFile
    {
        public string username { get; set; }
        public string password { get; set; }
        public string fileOrURL { get; set; }
        public string fileName { get; set; }
        public string mobile { get; set; }
        /// <summary>
        /// A false value is a default and is omitted, so only isFile true is written into the
        /// request.
        /// </summary>
        public bool isFile { get; set; }

    }

    public class SendListMessage
    {
        public string username { get; set; }
        public string password { get; set; }
        public string mobile { get; set; }
        /// <summary>
        /// Nested list payload: ListMessageHolder holds sections (MessageList), and each section
        /// holds selectable MessageRow entries.
        /// </summary>
        public ListMessageHolder btns { get; set; }
    }

    public class MessageList
    {
        public string title { get; set; }
        public List<MessageRow> rows { get; set; }
    }

    public class ListMessageHolder
    {
        public string title { get; set; }
        public List<MessageList> list { get; set; }
        public string subTitle { get; set; }
        public string description { get; set; }
        public string menu { get; set; }
    }

    public class MessageRow
    {

        public string rowId { get; set; }
        public string title { get; set; }
        public string description { get; set; }


    }

    public class SendLocation
    {

        /// <summary>
        /// Coordinates are kept as strings and serialized as JSON strings, not numbers.
        /// </summary>
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string title { get; set; }


    }

    public class SendLocationRequest
    {
        public string username { get; set; }
        public string password { get; set; }
        public string mobile { get; set; }
        public SendLocation loca { get; set; }
    }
}
