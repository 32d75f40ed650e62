/*
 * Color input that reads a string entity property, falls back to white when there is none, and
 * writes the result straight back so the entity holds a value from the moment the component
 * initializes.
 */
using com.evrivo.lib.parametrages.Commons.Interfaces;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Front.Components.Inputs
{
    public partial class ParameterInputColor<T> : ComponentBase where T : class, IParametrable, new()
    {
        [Parameter] public ParameterEntityData<T> EntityData { get; set; }
        [Parameter] public ParameterHeaderColumn HeaderData { get; set; }

        private String _data { get; set; }

        private void UpdateValue()
        {
            EntityData.SetPropertyValue(HeaderData.PropertyName, _data);
        }

        protected override void OnInitialized()
        {
            // Anything that is not a string, including null, becomes "rgb(255,255,255)".
            _data = EntityData.GetPropertyValue(HeaderData.PropertyName) as String ?? "rgb(255,255,255)";
            // Writing back here stores the white default on the entity even if the user never
            // changes the color.
            UpdateValue();
        }
    }
}
