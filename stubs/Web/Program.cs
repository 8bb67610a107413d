// Stand-in for the remote web servers the app reads (NOAA, NASA, the feeds and the image mirrors).
// Sent requests as an HTTP proxy, it answers GET http://<host>/<path> with the file
// <root>/<host>/<path> and its content type, and 404 where there is no such file. The root is the
// www folder beside this file unless --root names another.
// Start: dotnet run --project stubs/Web -- --urls http://127.0.0.1:<port> [--root <folder>]
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.StaticFiles;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
string root = app.Configuration["root"] ?? Path.Combine(Here(), "www");
var contentTypes = new FileExtensionContentTypeProvider();
contentTypes.Mappings[".rss"] = "application/rss+xml";

app.Run(async context =>
{
    string file = Path.Combine(root, context.Request.Host.Host, context.Request.Path.Value.TrimStart('/'));
    if (!File.Exists(file))
    {
        context.Response.StatusCode = StatusCodes.Status404NotFound;
        return;
    }
    context.Response.ContentType = contentTypes.TryGetContentType(file, out string type) ? type : "application/octet-stream";
    await context.Response.SendFileAsync(file);
});

app.Run();

static string Here([CallerFilePath] string path = "") => Path.GetDirectoryName(path);
