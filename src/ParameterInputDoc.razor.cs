/*
 * Document input built on a RadzenUpload. On initialization it reads the stored document value
 * from the entity and the file name shown to the user from the entity's ForeignData. While a file
 * uploads, UpdateName records its name and turns on the loading flag. UpdateValue then decodes the
 * server response and stores it on the entity, while OnError clears every local field and opens an
 * error dialog. ClearData uses the same two handlers with null to reset the field.
 */
using com.evrivo.lib.parametrages.Commons.Enum;
using com.evrivo.lib.parametrages.Commons.Exceptions;
using com.evrivo.lib.parametrages.Commons.Handler;
using com.evrivo.lib.parametrages.Commons.Interfaces;
using com.evrivo.lib.parametrages.Commons.ViewDatas;
using com.evrivo.lib.parametrages.Front.Services;
using Microsoft.AspNetCore.Components;
using Newtonsoft.Json;
using Radzen;
using Radzen.Blazor;
using System;
using System.Linq;
using static com.evrivo.lib.parametrages.Commons.ViewDatas.ParameterHeaderData;

namespace com.evrivo.lib.parametrages.Front.Components.Inputs
{
    public partial class ParameterInputDoc<T> : ComponentBase where T : class, IParametrable, new()
    {
        [Parameter] public ParameterEntityData<T> EntityData { get; set; }
        [Parameter] public ParameterHeaderColumn HeaderData { get; set; }

        private RadzenUpload _upload { get; set; }
        private string _data { get; set; }
        private string _fileName;

        private bool _loading { get; set; }

        private void UpdateName(UploadProgressArgs args)
        {
            _loading = true;
            // With null args, as ClearData passes, the name becomes "".
            _fileName = args?.Files.FirstOrDefault()?.Name ?? "";
        }

        private async void OnError(UploadErrorEventArgs args)
        {
            _fileName = "";
            _data = "";
            _loading = false;

            // The message shown is fixed, and the upload's own error text goes into StackTrace for
            // display.
            await DialogService.ErrorDialog(new(new()
            {
                Type = EParameterExceptionType.ERROR_DOCUMENT,
                Message = "Une erreur s'est produite lors de l'envoi du document",
                StackTrace = args.Message
            }));
        }
        private void UpdateValue(UploadCompleteEventArgs args)
        {
            _loading = false;
            // The raw response is parsed as a JSON string literal, so a body of "\"abc\"" yields
            // abc; null args store null on the entity.
            _data = args != null ? JsonConvert.DeserializeObject<string>(args.RawResponse) : null;
            EntityData.SetPropertyValue(HeaderData.PropertyName, _data);
        }

        protected override void OnInitialized()
        {
            _data = EntityData.GetPropertyValue(HeaderData.PropertyName) as string ?? "";

            // The file name is looked up under HeaderData.Name, not PropertyName.
            EntityData.ForeignData.TryGetValue(HeaderData.Name, out _fileName);
        }

        private void ClearData()
        {
            // This order matters: UpdateName sets _loading to true and UpdateValue then sets it
            // back to false, so swapping the calls would leave the field loading.
            UpdateName(null);
            UpdateValue(null);
        }

        [Inject] private ParameterDialogService DialogService { get; set; }
    }
}
