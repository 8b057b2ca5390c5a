/*
 * Declares the client operations against a remote messaging service. Each takes a request object
 * that carries credentials and returns a task of the shared response model, which Whatsup fills by
 * posting to a matching endpoint.
 */
using System.Threading.Tasks;
using WhatsupAPISDK.Models;

namespace WhatsupAPISDK
{
    public interface IWhatsup
    {
        Task<responsesWhatsapp> sendmessage(messages model);
        Task<responsesWhatsapp> getqr(WhatsupRequest req);
        Task<responsesWhatsapp> checksession(WhatsupRequest req);
        Task<responsesWhatsapp> checknumber(CheckMobileNumberRequest req);
        Task<responsesWhatsapp> sendImage(sendimageorFile model);
        Task<responsesWhatsapp> sendButton(SendButton model);
        Task<responsesWhatsapp> sendList(SendListMessage model);
        Task<responsesWhatsapp> sendDynamicButton(SendButtonDynamic model);
        Task<responsesWhatsapp> sendLocation(SendLocationRequest model);
    }
}
