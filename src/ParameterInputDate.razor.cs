/*
 * Date input that reads a nullable DateTime entity property, replaces an empty date with the
 * current local date and time, and stores the result back on the entity during initialization.
 */
using com.evrivo.lib.parametrages.Commons.Interfaces;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using Microsoft.AspNetCore.Components;
using System;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Front.Components.Inputs
{
    public partial class ParameterInputDate<T> : ComponentBase where T : class, IParametrable, new()
    {
        [Parameter] public ParameterEntityData<T> EntityData { get; set; }
        [Parameter] public ParameterHeaderColumn HeaderData { get; set; }

        private DateTime? _data { get; set; }

        private void UpdateValue()
        {
            EntityData.SetPropertyValue(HeaderData.PropertyName, _data);
        }

        protected override void OnInitialized()
        {
            _data = EntityData.GetPropertyValue(HeaderData.PropertyName) as DateTime?;

            // Null turns into default(DateTime) through the ?? operator, so both null and
            // DateTime.MinValue become DateTime.Now, time of day included.
            if ((_data ?? default) == default(DateTime)) _data = DateTime.Now;

            // Storing the value here puts the substituted current date on the entity even without
            // any user edit.
            UpdateValue();
        }
    }
}
