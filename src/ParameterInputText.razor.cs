/*
 * Text input that copies a string entity property into a local field when it initializes and
 * writes the field back through UpdateValue.
 */
using com.evrivo.lib.parametrages.Commons.Interfaces;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using Microsoft.AspNetCore.Components;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Front.Components.Inputs
{
    public partial class ParameterInputText<T> : ComponentBase where T : class, IParametrable, new()
    {
        [Parameter] public ParameterEntityData<T> EntityData { get; set; }
        [Parameter] public ParameterHeaderColumn HeaderData { get; set; }

        private string _data { get; set; }

        /// <summary>
        /// Nothing here calls UpdateValue during initialization, so the entity keeps its value
        /// until something calls this method.
        /// </summary>
        private void UpdateValue()
        {
            EntityData.SetPropertyValue(HeaderData.PropertyName, _data);
        }
        protected override void OnInitialized()
        {
            // A null or non-string value becomes "".
            _data = EntityData.GetPropertyValue(HeaderData.PropertyName) as string ?? "";
        }
    }
}
