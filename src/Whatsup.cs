/*
 * Implements IWhatsup by passing each request object unchanged to WebAPICaller.CallPOSTService.
 * Each call posts to a relative path spelled like the operation and returns the parsed
 * responsesWhatsapp. Failures come back either as a responsesWhatsapp with Status false or as
 * exceptions, exactly as WebAPICaller produces them.
 */
using System.Threading.Tasks;
using WhatsupAPISDK.Models;

namespace WhatsupAPISDK
{
    public class Whatsup : IWhatsup
    {
        private WebAPICaller myWebAPI;
        /// <summary>
        /// The base address is fixed when the constructor creates WebAPICaller, and this stored
        /// copy is not read again.
        /// </summary>
        private string myBaseURL = "";

        /// <summary>
        /// The base URL must be absolute, because WebAPICaller passes it to the Uri constructor. A
        /// trailing slash decides whether paths like sendmessage are appended to it or replace its
        /// last segment.
        /// </summary>
        public Whatsup(string baseURL)
        {
            myBaseURL = baseURL;
            myWebAPI = new WebAPICaller(myBaseURL);
        }

        public async Task<responsesWhatsapp> checknumber(CheckMobileNumberRequest req)
        {
            return await myWebAPI.CallPOSTService<CheckMobileNumberRequest, responsesWhatsapp>("checknumber", req);

        }

        public async Task<responsesWhatsapp> checksession(WhatsupRequest req)
        {
            return await myWebAPI.CallPOSTService<WhatsupRequest, responsesWhatsapp>("checksession", req);
        }

        public async Task<responsesWhatsapp> getqr(WhatsupRequest req)
        {
            return await myWebAPI.CallPOSTService<WhatsupRequest, responsesWhatsapp>("getqr", req);
        }

        public async Task<responsesWhatsapp> sendButton(SendButton model)
        {
            return await myWebAPI.CallPOSTService<SendButton, responsesWhatsapp>("sendButton", model);
        }

        public async Task<responsesWhatsapp> sendDynamicButton(SendButtonDynamic model)
        {
            return await myWebAPI.CallPOSTService<SendButtonDynamic, responsesWhatsapp>("sendDynamicButton", model);
        }

        /// <summary>
        /// The file case and the URL case both post to sendImage. The model's isFile value appears
        /// in the body only when it is true.
        /// </summary>
        public async Task<responsesWhatsapp> sendImage(sendimageorFile model)
        {
            return await myWebAPI.CallPOSTService<sendimageorFile, responsesWhatsapp>("sendImage", model);
        }

        public async Task<responsesWhatsapp> sendList(SendListMessage model)
        {
            return await myWebAPI.CallPOSTService<SendListMessage,responsesWhatsapp>("sendList",model);
        }


        public async Task<responsesWhatsapp> sendmessage(messages model)
        {
            return await myWebAPI.CallPOSTService<messages, responsesWhatsapp>("sendmessage", model);
        }

 

        public async Task<responsesWhatsapp> sendLocation(SendLocationRequest model)
        {
            return await myWebAPI.CallPOSTService<SendLocationRequest, responsesWhatsapp>("sendLocation", model);
        }
    }
}
