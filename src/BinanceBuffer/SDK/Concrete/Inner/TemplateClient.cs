/*
 * Implements the inner template contract with a single REST call: the constructor wraps a handler
 * for the host, and GetSomeSecretData sends an ID-only request to the inner/template/filter path
 * with TemplateFailCommons as its fail type.
 */
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.BinanceBuffer.SDK.Abstract.Inner;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;

namespace Server.Syverex.BinanceBuffer.SDK.Concrete.Inner;

public class TemplateClient : ITemplateService
{
    private readonly IHttpApiClient _httpApiClient;

    public TemplateClient(string host, IRequestContainer requestContainer)
    {
        // No System.Net.Http import here, so HttpClientHandler is the library's handler.
        var requestHandler = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(requestHandler, requestContainer);
    }

    /// <summary>
    /// Получение шаблона
    /// </summary>
    public async Task<TemplateResponse> GetSomeSecretData(TemplateByIdRequest request) =>
        await _httpApiClient.RequestAsync<TemplateResponse, TemplateFailCommons>("inner/template/filter", request);
}
