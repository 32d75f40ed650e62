// Stand-in for the parameter back end, which is not part of this repository: a host maps these
// routes into its own app so that the entity and document inputs have a server to talk to.
using com.evrivo.lib.parametrages.Commons.Enum;
using com.evrivo.lib.parametrages.Commons.Handler;
using com.evrivo.lib.parametrages.Front.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace com.evrivo.lib.parametrages.Back.Stubs
{
    public static class ParameterBackStub
    {
        /// <summary>
        /// Select values come from select-values.json: record type name, then column name, then
        /// display text to stored value. Documents go under the setting ParameterBack:DocumentFolder.
        /// </summary>
        public static void MapParameterBackStub(this IEndpointRouteBuilder app)
        {
            app.MapGet(ParameterFrontService.SelectValuesRoute + "/{type}/{name}", (string type, string name) =>
            {
                var values = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(
                    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "select-values.json")));
                if (values.TryGetValue(type, out var columns) && columns.TryGetValue(name, out var options))
                {
                    return Results.Json(options);
                }
                return Error(StatusCodes.Status404NotFound, EParameterExceptionType.ERROR_SELECT_VALUES, $"Aucune valeur pour la colonne {name} de {type}");
            });

            app.MapPost(ParameterFrontService.GetDocumentControllerAddUrl(), async (HttpRequest request, IConfiguration configuration) =>
            {
                var file = (await request.ReadFormAsync()).Files.FirstOrDefault();
                if (file == null || file.Length == 0)
                {
                    return Error(StatusCodes.Status400BadRequest, EParameterExceptionType.ERROR_DOCUMENT, "Le document est vide");
                }
                var folder = configuration["ParameterBack:DocumentFolder"] ?? Path.Combine(Path.GetTempPath(), "parametrages-documents");
                Directory.CreateDirectory(folder);
                var storedName = Guid.NewGuid() + Path.GetExtension(file.FileName);
                using (var stream = File.Create(Path.Combine(folder, storedName)))
                {
                    await file.CopyToAsync(stream);
                }
                return Results.Json(storedName);
            });
        }

        private static IResult Error(int status, EParameterExceptionType type, string message)
        {
            return Results.Json(new ParameterErrorData { Type = type, Message = message }, statusCode: status);
        }
    }
}
