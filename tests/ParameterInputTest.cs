/*
 * Base for the component tests: one HTTP back end is started when the class is first used and is
 * shared by every derived test class, while each test instance gets its own services and an empty
 * record. RenderInput builds a single header column and renders the factory against Data, so tests
 * read the results from Data.Entity.
 */
using Bunit;
using com.evrivo.lib.parametrages.Back.Enum;
using com.evrivo.lib.parametrages.Back.Stubs;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using com.evrivo.lib.parametrages.Example;
using com.evrivo.lib.parametrages.Front.Components.Inputs;
using com.evrivo.lib.parametrages.Front.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Radzen;
using System;
using System.IO;
using System.Linq;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Tests
{
    /// <summary>
    /// Registers the services as a host does, against the back end's stand-in served on a free
    /// loopback port, and renders one column through the factory.
    /// </summary>
    public abstract class ParameterInputTest : BunitContext
    {
        /// <summary>
        /// A fresh folder per run; StartBack reads it, so it must stay declared before BackAddress,
        /// because static initializers run in order.
        /// </summary>
        protected static readonly string DocumentFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        protected static readonly string BackAddress = StartBack();

        protected ParameterEntityData<SampleRecord> Data { get; } = new();

        protected ParameterInputTest()
        {
            // Options and dialogs come over real HTTP, so waits get ten seconds.
            DefaultWaitTimeout = TimeSpan.FromSeconds(10);
            // Loose mode lets Radzen's JavaScript calls return defaults instead of failing.
            JSInterop.Mode = JSRuntimeMode.Loose;
            Services.AddRadzenComponents();
            Services.AddScoped<ParameterDialogService>();
            Services.AddHttpClient<ParameterFrontService>(client => client.BaseAddress = new Uri(BackAddress));
        }

        protected IRenderedComponent<ParameterInputFactory<SampleRecord>> RenderInput(EParameterType type, string propertyName, string name = null)
        {
            return Render<ParameterInputFactory<SampleRecord>>(parameters => parameters
                .Add(p => p.EntityData, Data)
                .Add(p => p.HeaderData, new ParameterHeaderColumn { Name = name ?? propertyName, PropertyName = propertyName, EParameterType = type, DocTypes = ".txt" }));
        }

        private static string StartBack()
        {
            var builder = WebApplication.CreateBuilder();
            // Port 0 asks for any free port; the bound address is read back after start.
            builder.WebHost.UseUrls("http://127.0.0.1:0");
            builder.Configuration["ParameterBack:DocumentFolder"] = DocumentFolder;
            var app = builder.Build();
            app.MapParameterBackStub();
            // Started synchronously because this runs inside a static initializer.
            app.StartAsync().GetAwaiter().GetResult();
            // The trailing slash makes relative routes append to this address when it is used as a
            // base.
            return app.Urls.First() + "/";
        }
    }
}
