// Stand-in for the publisher's in-app ad server. POST /in_app_ad.php answers the ads of ads.txt
// (a language|name|description|icon|url line each) listed for the posted language, joined by '|';
// GET /icons/{name} serves icons/{name}, 404 where absent.
WebApplication app = WebApplication.Create(args);
string folder = AppContext.BaseDirectory;

app.MapPost("/in_app_ad.php", async (HttpRequest request) => {
	IFormCollection form = await request.ReadFormAsync();
	return string.Join("|", File.ReadLines(Path.Combine(folder, "ads.txt")).Select(line => line.Split('|'))
		.Where(ad => ad[0] == form["language"]).SelectMany(ad => ad.Skip(1)));
});

app.MapGet("/icons/{name}", (string name) => {
	string path = Path.Combine(folder, "icons", name);
	return File.Exists(path) ? Results.File(path, "image/png") : Results.NotFound();
});

app.Run();
