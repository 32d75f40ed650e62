using com.evrivo.lib.parametrages.Commons.Exceptions;
using Radzen;
using System.Threading.Tasks;

namespace com.evrivo.lib.parametrages.Front.Services
{
    public class ParameterDialogService
    {
        private readonly DialogService _dialogService;

        public ParameterDialogService(DialogService dialogService)
        {
            _dialogService = dialogService;
        }

        /// <summary>
        /// Shows the error's message under its type; completes when the user closes the dialog.
        /// </summary>
        public async Task ErrorDialog(ParametrableFrontException exception)
        {
            await _dialogService.Alert(exception.Message, $"Erreur {exception.Error.Type}");
        }
    }
}
