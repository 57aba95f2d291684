// Stand-in for the server that SaveData uploads the device log to, which is not to be had here: it
// takes the multipart POST, saves the field "theFile" under the base name of its file name in the
// folder "uploads" below the current one, and answers what it saved.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using System.IO;

WebApplication app = WebApplication.Create(args);
string folder = Path.GetFullPath("uploads");

app.MapPost("/", async (HttpRequest request) =>
{
    IFormFile file = (await request.ReadFormAsync()).Files["theFile"];
    if (file == null) return Results.BadRequest("no field theFile");
    string saved = Path.Combine(Directory.CreateDirectory(folder).FullName, Path.GetFileName(file.FileName));
    using (FileStream stream = File.Create(saved)) await file.CopyToAsync(stream);
    return Results.Text("saved " + saved + ", " + file.Length + " bytes");
});

app.Run();
