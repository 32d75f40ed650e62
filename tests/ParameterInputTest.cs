using Bunit;
using com.evrivo.lib.parametrages.Back.Enum;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using com.evrivo.lib.parametrages.Front.Components.Inputs;
using com.evrivo.lib.parametrages.Front.Services;
using Microsoft.Extensions.DependencyInjection;
using Radzen;
using System;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Tests
{
    /// <summary>
    /// Registers the services as a host does, and renders one column through the factory.
    /// </summary>
    public abstract class ParameterInputTest : BunitContext
    {
        protected ParameterEntityData<TestRecord> Data { get; } = new();

        protected ParameterInputTest(string backAddress = "http://localhost:1/")
        {
            JSInterop.Mode = JSRuntimeMode.Loose;
            Services.AddRadzenComponents();
            Services.AddScoped<ParameterDialogService>();
            Services.AddHttpClient<ParameterFrontService>(client => client.BaseAddress = new Uri(backAddress));
        }

        protected IRenderedComponent<ParameterInputFactory<TestRecord>> RenderInput(EParameterType type, string propertyName, string name = null)
        {
            return Render<ParameterInputFactory<TestRecord>>(parameters => parameters
                .Add(p => p.EntityData, Data)
                .Add(p => p.HeaderData, new ParameterHeaderColumn { Name = name ?? propertyName, PropertyName = propertyName, EParameterType = type, DocTypes = ".txt" }));
        }
    }
}
