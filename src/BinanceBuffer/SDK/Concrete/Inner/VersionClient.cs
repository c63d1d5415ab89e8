/*
 * Fetches version data from one fixed host through a REST client built in the constructor.
 */
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.BinanceBuffer.SDK.Abstract.Inner;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;

namespace Server.Syverex.BinanceBuffer.SDK.Concrete.Inner;

public class VersionClient : IVersionService
{
    private readonly IHttpApiClient _httpApiClient;

    public VersionClient(string host, IRequestContainer requestContainer)
    {
        // Each instance builds its own handler from the given host, so the host stays fixed for
        // the object's lifetime.
        var requestHandler = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(requestHandler, requestContainer);
    }

    /// <summary>
    /// Получение данных версии
    /// </summary>
    public async Task<GetVersionResponse> GetVersionData() =>
        await _httpApiClient.RequestAsync<GetVersionResponse, TemplateFailCommons>("inner/version", null);
}
