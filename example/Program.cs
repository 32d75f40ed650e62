using com.evrivo.lib.parametrages.Back.Stubs;
using com.evrivo.lib.parametrages.Example.Components;
using com.evrivo.lib.parametrages.Front.Services;
using Radzen;

var builder = WebApplication.CreateBuilder(args);
// Serves the Radzen and framework files from the build output whatever the environment.
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddRadzenComponents();
builder.Services.AddScoped<ParameterDialogService>();
// The back end is this same app: the stand-in from stubs/ is mapped below.
builder.Services.AddHttpClient<ParameterFrontService>(client => client.BaseAddress = new Uri(builder.Configuration["BackAddress"]));

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapParameterBackStub();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
