// A stand-in for the WhatsApp gateway, which runs a phone session and cannot be had here. It answers
// the nine routes that Whatsup posts to, checks the account given in its settings (User, Password),
// tells whether a number is one of its Numbers, and prints each message to its console in place of
// delivering it. It posts no webhook and stores nothing.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
// The console shows the messages and the start-up lines, not every request.
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
// Replies keep the member names of responsesWhatsapp as they are spelled.
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
var user = app.Configuration["User"] ?? "demo";
var password = app.Configuration["Password"] ?? "demo";
var numbers = (app.Configuration["Numbers"] ?? "966500000001,966500000002").Split(',');
var printed = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

string Fresh() => Guid.NewGuid().ToString("N");

// Reads the JSON body and answers 401 unless it holds the account, under passwordField for the password.
void Route(string route, string passwordField, Func<JsonNode, object> answer) =>
    app.MapPost("/" + route, async (HttpRequest request) =>
    {
        var body = await JsonNode.ParseAsync(request.Body);
        if ((string)body?["username"] != user || (string)body?[passwordField] != password)
            return Results.Unauthorized();
        return Results.Json(answer(body));
    });

Route("getqr", "password", body => new { Status = true, qr = Fresh() });
Route("checksession", "password", body => new { Status = true, Message = "The session is connected" });
Route("checknumber", "password", body => new { Status = true, numberExists = numbers.Contains((string)body["mobile"]) });

foreach (var (route, passwordField) in new[] { ("sendmessage", "pass"), ("sendImage", "password"), ("sendButton", "password"),
             ("sendList", "password"), ("sendDynamicButton", "password"), ("sendLocation", "password") })
    Route(route, passwordField, body =>
    {
        Console.WriteLine($"{route}: {body.ToJsonString(printed)}");
        return new { Status = true, id = Fresh() };
    });

app.Run();
