/*
 * Exercises the entity and document inputs against the real HTTP back end that the base class
 * starts. The entity tests check that options load from the select route and that a choice writes
 * its stored value, or that an unknown column name brings the back end's message up in a dialog.
 * The document tests drive RadzenUpload's callbacks by hand, posting the file with their own
 * HttpClient and passing the response to the component.
 */
using Bunit;
using com.evrivo.lib.parametrages.Back.Enum;
using com.evrivo.lib.parametrages.Front.Services;
using Radzen.Blazor;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace com.evrivo.lib.parametrages.Tests
{
    public class BackStubTests : ParameterInputTest
    {
        [Fact]
        public void EntityListsTheOptionsAndWritesTheChosenValue()
        {
            var cut = RenderInput(EParameterType.ENTITY, "Category");
            // Options arrive over HTTP after the first render, hence the wait; the back end
            // returns three options for SampleRecord's Category column.
            cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll("li.rz-dropdown-item").Count));
            cut.Find("li[aria-label=Logiciel]").Click();
            // The option shows its display text, Logiciel, but the entity receives the stored
            // value LOG.
            Assert.Equal("LOG", Data.Entity.Category);
        }

        [Fact]
        public void EntityWithAnUnknownColumnOpensTheErrorDialog()
        {
            var dialogs = Render<RadzenDialog>();
            // Name differs from PropertyName here: the lookup uses the column Name, so Inconnue
            // gets a 404 error while the property itself stays valid.
            RenderInput(EParameterType.ENTITY, "Category", "Inconnue");
            dialogs.WaitForAssertion(() => Assert.Contains("Aucune valeur pour la colonne Inconnue de SampleRecord", dialogs.Markup));
        }

        [Fact]
        public async Task DocumentStoresTheUploadedFileAndShowsItsName()
        {
            var cut = RenderInput(EParameterType.DOCUMENT, "Document");
            var upload = cut.FindComponent<RadzenUpload>().Instance;
            // Simulates the progress event for a 4-byte file named note.txt, as the upload reports
            // it before completing.
            await cut.InvokeAsync(() => upload.OnProgress(100, 4, 4, new[] { new Radzen.FileInfo { Name = "note.txt" } }, false));

            using var content = new MultipartFormDataContent { { new StringContent("abcd"), "file", "note.txt" } };
            // The post goes straight to the back end, which answers with the stored name in JSON:
            // a new GUID plus the original extension.
            var response = await new HttpClient().PostAsync(BackAddress + ParameterFrontService.GetDocumentControllerAddUrl(), content);
            var body = await response.Content.ReadAsStringAsync();
            // Passing that response body to OnComplete is what writes the stored name into the
            // entity.
            await cut.InvokeAsync(() => upload.OnComplete(body, false));

            Assert.EndsWith(".txt", Data.Entity.Document);
            // The stored file holds exactly the posted bytes, under the DocumentFolder the base
            // class configured.
            Assert.Equal("abcd", File.ReadAllText(Path.Combine(DocumentFolder, Data.Entity.Document)));
            Assert.Equal("note.txt", cut.Find(".ParameterInputDoc_fileName").TextContent);

            // The clear button empties both the entity value and the shown file name.
            cut.Find(".ParameterInputDoc_button").Click();
            Assert.Null(Data.Entity.Document);
            Assert.Empty(cut.Find(".ParameterInputDoc_fileName").TextContent);
        }

        [Fact]
        public async Task DocumentUploadErrorOpensTheDialog()
        {
            // Seeds a previous display text for the column; after the failed upload the shown name
            // is asserted empty.
            Data.ForeignData["Document"] = "ancien.txt";
            var dialogs = Render<RadzenDialog>();
            var cut = RenderInput(EParameterType.DOCUMENT, "Document");

            // An empty file part makes the back end answer 400 with an ERROR_DOCUMENT body.
            using var content = new MultipartFormDataContent { { new StringContent(""), "file", "vide.txt" } };
            var response = await new HttpClient().PostAsync(BackAddress + ParameterFrontService.GetDocumentControllerAddUrl(), content);
            Assert.False(response.IsSuccessStatusCode);
            var body = await response.Content.ReadAsStringAsync();
            await cut.InvokeAsync(() => cut.FindComponent<RadzenUpload>().Instance.OnError(body));

            // The dialog shows the input's own message, not the one in the back end's body.
            dialogs.WaitForAssertion(() => Assert.Contains("Une erreur s'est produite lors de l'envoi du document", dialogs.Markup));
            Assert.Empty(cut.Find(".ParameterInputDoc_fileName").TextContent);
        }
    }
}
