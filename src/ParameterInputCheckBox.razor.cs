/*
 * Checkbox input that copies a boolean entity property into a local flag when it initializes and
 * writes the flag back to the entity through UpdateValue.
 */
using com.evrivo.lib.parametrages.Commons.Interfaces;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Front.Components.Inputs
{
    public partial class ParameterInputCheckBox<T> : ComponentBase where T : class, IParametrable, new()
    {
        [Parameter] public ParameterEntityData<T> EntityData { get; set; }
        [Parameter] public ParameterHeaderColumn HeaderData { get; set; }

        private bool _data { get; set; }

        /// <summary>
        /// The flag is passed to EntityData.SetPropertyValue under HeaderData.PropertyName;
        /// initialization never calls this, so the entity stays unchanged until something calls
        /// UpdateValue.
        /// </summary>
        private void UpdateValue()
        {
            EntityData.SetPropertyValue(HeaderData.PropertyName, _data);
        }

        protected override void OnInitialized()
        {
            // Casting with as bool? turns a missing or non-boolean value into null, and
            // GetValueOrDefault then makes it false.
            _data = (EntityData.GetPropertyValue(HeaderData.PropertyName) as bool?).GetValueOrDefault();
        }
    }
}
