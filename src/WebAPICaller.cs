/*
 * Sends JSON requests over one HttpClient bound to a base address and turns each reply, or each
 * handled failure, into the caller's result type R. Both methods follow one path: build a
 * formatter that omits nulls and defaults, send, check the status, then read the body as R. A
 * non-success status or a request error yields a responsesWhatsapp with Status false, converted to
 * R through a JSON round trip. Other exceptions are rethrown with a fixed message.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using WhatsupAPISDK.Models;

namespace WhatsupAPISDK
{
    public class WebAPICaller
    {
        HttpClient Client;
        public WebAPICaller(string baseURL)
        {
            Client = new HttpClient();
            // Relative paths resolve by standard Uri rules: a base ending in .../api gives
            // .../getqr, while .../api/ gives .../api/getqr.
            Client.BaseAddress = new Uri(baseURL);
            Client.DefaultRequestHeaders.Accept.Clear();

        }

        public async Task<R> CallPOSTService<T, R>(string URL, T POSTClass)
        {
            JsonMediaTypeFormatter _jsonMediaTypeFormatter = new JsonMediaTypeFormatter();
            // Request bodies leave out nulls and defaults, such as a false bool or a 0 int, and
            // the same formatter later reads the reply.
            _jsonMediaTypeFormatter.SerializerSettings.DefaultValueHandling = DefaultValueHandling.Ignore;
            _jsonMediaTypeFormatter.SerializerSettings.NullValueHandling= NullValueHandling.Ignore;
            try
            {

                HttpResponseMessage response = await Client.PostAsync(URL, POSTClass, _jsonMediaTypeFormatter);

                try {
                    // Throws for a non-success status. The catch below turns that into the session
                    // error result, so the HttpRequestException handler further down is reached by
                    // sending failures, not by error statuses.
                    response.EnsureSuccessStatusCode();

                }
                catch (Exception)
                {
                    try
                    {
                       // Serializing a responsesWhatsapp and deserializing it as R copies matching
                       // property names onto R. Because defaults are ignored, Status false is not
                       // written, so R holds false only as its own default.
                       return JsonConvert.DeserializeObject<R>(JsonConvert.SerializeObject(new responsesWhatsapp()
                        {
                            Status = false,
                            Message = "5توجد مشكلة في الجلسة يرجى الدخول مرة اخرى"
                        }, newtonSoftJsonSerializerSettings));
                    }
                    catch
                    {

                    }
                }
                return await response.Content.ReadAsAsync<R>(new[] { _jsonMediaTypeFormatter });

            }
            catch (System.Net.Http.HttpRequestException)
            {
              // Request failure while sending. The 404 in ErrorNumber is set by this code, not
              // taken from any HTTP reply.
              return  JsonConvert.DeserializeObject<R>(JsonConvert.SerializeObject(new responsesWhatsapp()
                {
                    Status = false,
                    Message = "تأكد من توفر الإنترنت في جهازك",
                    ErrorNumber = 404
                }, newtonSoftJsonSerializerSettings));
            }
            catch (Exception fe)
            {
                // Anything else, such as a timeout, is rethrown as a plain Exception that carries
                // only the original message text, not the original exception object.
                throw new Exception("توجد مشكلة   يرجى الدخول مرة اخرى" + fe.Message);
            }

        }

        /// <summary>
        /// Same flow as CallPOSTService, but it sends a GET with no body, and the formatter only
        /// reads the reply.
        /// </summary>
        public async Task<R> CallGETService<R>(string URL)
        {
            JsonMediaTypeFormatter _jsonMediaTypeFormatter = new JsonMediaTypeFormatter();
            _jsonMediaTypeFormatter.SerializerSettings.DefaultValueHandling = DefaultValueHandling.Ignore;
            _jsonMediaTypeFormatter.SerializerSettings.NullValueHandling = NullValueHandling.Ignore;
            try
            {

                HttpResponseMessage response = await Client.GetAsync(URL);

                try
                {
                    response.EnsureSuccessStatusCode();

                }
                catch (Exception)
                {
                    try
                    {
                        return JsonConvert.DeserializeObject<R>(JsonConvert.SerializeObject(new responsesWhatsapp()
                        {
                            Status = false,
                            Message = "5توجد مشكلة في الجلسة يرجى الدخول مرة اخرى"
                        }, newtonSoftJsonSerializerSettings));
                    }
                    catch
                    {

                    }
                }
                return await response.Content.ReadAsAsync<R>(new[] { _jsonMediaTypeFormatter });

            }
            catch (System.Net.Http.HttpRequestException)
            {
                return JsonConvert.DeserializeObject<R>(JsonConvert.SerializeObject(new responsesWhatsapp()
                {
                    Status = false,
                    Message = "تأكد من توفر الإنترنت في جهازك",
                    ErrorNumber = 404
                }, newtonSoftJsonSerializerSettings));
            }
            catch (Exception fe)
            {
                throw new Exception("توجد مشكلة   يرجى الدخول مرة اخرى" + fe.Message);
            }

        }



        /// <summary>
        /// Used by both methods only for the failure round trip. Because defaults are ignored,
        /// false and 0 are dropped from that JSON.
        /// </summary>
        public static JsonSerializerSettings newtonSoftJsonSerializerSettings = new Newtonsoft.Json.JsonSerializerSettings()
        {
            ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore,
            PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.None,
            Formatting = Newtonsoft.Json.Formatting.None,
            DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore,
            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
            DateFormatString = "mm"
        };


    }
}
