/*
 * Select input for a related entity that reads the current string value from the entity property
 * and asynchronously loads a key-to-label dictionary of choices from ParameterFrontService for the
 * column's Name. A ParametrableFrontException during loading is shown in a dialog instead of being
 * thrown.
 */
using com.evrivo.lib.parametrages.Commons.Exceptions;
using com.evrivo.lib.parametrages.Commons.Interfaces;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using com.evrivo.lib.parametrages.Front.Services;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Front.Components.Inputs
{
    public partial class ParameterInputEntity<T> : ComponentBase where T : class, IParametrable, new()
    {
        [Parameter] public ParameterEntityData<T> EntityData { get; set; }
        [Parameter] public ParameterHeaderColumn HeaderData { get; set; }

        [Inject] private ParameterDialogService ParameterDialogService { get; set; }
        [Inject] private ParameterFrontService ParameterFrontService { get; set; }

        /// <summary>
        /// Both fields start empty so the component can render before OnInitializedAsync finishes
        /// its await.
        /// </summary>
        private String _data { get; set; } = "";
        private Dictionary<String, String> _selectDatas { get; set; } = new();

        private void UpdateValue()
        {
            EntityData.SetPropertyValue(HeaderData.PropertyName, _data);
        }

        protected override async Task OnInitializedAsync()
        {
            // Exceptions of any other type are not caught here and leave this method.
            try
            {
                _data = EntityData.GetPropertyValue(HeaderData.PropertyName) as string ?? "";
                // If this call throws, _selectDatas keeps its empty dictionary while _data keeps
                // the value already read.
                _selectDatas = await ParameterFrontService.GetSelectValues<T>(HeaderData.Name);
            }
            catch (ParametrableFrontException exception)
            {
                await ParameterDialogService.ErrorDialog(exception);
            }
        }
    }
}
