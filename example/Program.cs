// Calls each of the nine calls once against a gateway and prints one line a call.
// dotnet run --project example -- BASE_URL USER PASSWORD NUMBER
using WhatsupAPISDK;
using WhatsupAPISDK.Models;

// Four arguments are needed, in the order base URL, user, password, number; any beyond the fourth
// are ignored.
if (args.Length < 4)
{
    Console.WriteLine("usage: dotnet run --project example -- BASE_URL USER PASSWORD NUMBER");
    // Returning from the top-level statements sets the process exit code, so a missing argument
    // ends the run with 1 before any call is made.
    return 1;
}
var (baseURL, user, password, number) = (args[0], args[1], args[2], args[3]);
// Every call below goes through this one client, built from the base URL alone; the credentials
// travel inside each request object instead.
IWhatsup whatsup = new Whatsup(baseURL);
// Shared by getqr and checksession, whose requests carry only the account.
var credentials = new WhatsupRequest { username = user, password = password };

// Each line shows the common Status and Message, then the one reply member the call is expected to
// fill, such as qr, numberExists or id.
void Print(string call, responsesWhatsapp reply, string filled) =>
    Console.WriteLine($"{call}: Status={reply.Status} Message={reply.Message} {filled}");

var qr = await whatsup.getqr(credentials);
Print("getqr", qr, $"qr={qr.qr}");
Print("checksession", await whatsup.checksession(credentials), "");
// checknumber needs the number under mobile beside the account, so it gets its own request object.
var check = await whatsup.checknumber(new CheckMobileNumberRequest { username = user, password = password, mobile = number });
Print("checknumber", check, $"numberExists={check.numberExists}");

// Each send is a lambda, so nothing is posted until the loop below invokes it; sendmessage names
// the password member pass, while the others use password.
var sends = new (string call, Func<Task<responsesWhatsapp>> send)[]
{
    ("sendmessage", () => whatsup.sendmessage(new messages { username = user, pass = password, number = number, message = "Hello" })),
    ("sendImage", () => whatsup.sendImage(new sendimageorFile
    {
        username = user, password = password, mobile = number, fileOrURL = "https://example.com/logo.png", fileName = "logo.png"
    })),
    ("sendButton", () => whatsup.sendButton(new SendButton
    {
        username = user, password = password, mobile = number,
        btns = new Buttonmessage
        {
            title = "Order 1001", message = "Confirm the order?", footer = "Reply with a button",
            buttons = new List<Button> { new Button { id = 1, text = "Yes" }, new Button { id = "no", text = "No" } }
        }
    })),
    ("sendList", () => whatsup.sendList(new SendListMessage
    {
        username = user, password = password, mobile = number,
        btns = new ListMessageHolder
        {
            title = "Menu", description = "Pick a drink", menu = "Open the menu",
            list = new List<MessageList>
            {
                new MessageList
                {
                    title = "Drinks",
                    rows = new List<MessageRow> { new MessageRow { rowId = "tea", title = "Tea" }, new MessageRow { rowId = "coffee", title = "Coffee" } }
                }
            }
        }
    })),
    ("sendDynamicButton", () => whatsup.sendDynamicButton(new SendButtonDynamic
    {
        username = user, password = password, mobile = number,
        btns = new DynamicButton
        {
            title = "Support", message = "Need help?",
            dynamicReplyButtons = new List<DynamicReplyButton> { new DynamicReplyButton { buttonId = "help", buttonText = new ButtonText { displayText = "Help" }, type = 1 } }
        }
    })),
    ("sendLocation", () => whatsup.sendLocation(new SendLocationRequest
    {
        username = user, password = password, mobile = number,
        loca = new SendLocation { latitude = "24.7136", longitude = "46.6753", title = "Riyadh" }
    })),
};
// Each send is awaited before the next one starts, so the printed lines follow the order of the
// array.
foreach (var (call, send) in sends)
{
    var sent = await send();
    Print(call, sent, $"id={sent.id}");
}
return 0;
