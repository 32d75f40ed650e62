/*
 * Dispatcher component that maps an EParameterType to one of the typed input components and
 * returns a RenderFragment that renders that component. The fragment passes on this component's
 * EntityData and HeaderData, so every input works on the same entity and column description.
 */
using com.evrivo.lib.parametrages.Back.Enum;
using com.evrivo.lib.parametrages.Commons.Interfaces;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using Microsoft.AspNetCore.Components;
using System;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Front.Components.Inputs
{
    public partial class ParameterInputFactory<T> : ComponentBase where T : class, IParametrable, new()
    {
        [Parameter] public string Class { get; set; }
        [Parameter] public ParameterEntityData<T> EntityData { get; set; }
        [Parameter] public ParameterHeaderColumn HeaderData { get; set; }

        /// <summary>
        /// Any type without a mapping throws as soon as GetInput is called, before anything
        /// renders.
        /// </summary>
        public RenderFragment GetInput(EParameterType eParameterType)
        {
            var fragmentType = eParameterType switch
            {
                EParameterType.TEXT => typeof(ParameterInputText<T>),
                EParameterType.COLOR => typeof(ParameterInputColor<T>),
                EParameterType.DATE => typeof(ParameterInputDate<T>),
                EParameterType.ENTITY => typeof(ParameterInputEntity<T>),
                EParameterType.BOOL => typeof(ParameterInputCheckBox<T>),
                EParameterType.DOCUMENT => typeof(ParameterInputDoc<T>),
                _ => throw new Exception($"Aucun composant graphique n'implémente la gestion du type {eParameterType}")
            };

            // The lambda reads the EntityData and HeaderData properties when the fragment runs,
            // not when GetInput returns.
            return new((builder) =>
            {
                // Sequence numbers 0 to 2 are fixed constants, so the renderer can compare
                // successive renders of this fragment.
                builder.OpenComponent(0, fragmentType);
                // Attribute names must match the [Parameter] property names that each input
                // component declares.
                builder.AddAttribute(1, "EntityData", EntityData);
                builder.AddAttribute(2, "HeaderData", HeaderData);
                builder.CloseComponent();
            });
        }
    }
}
