/*
 * Implements IKlinesService over HTTP: the constructor wraps a handler for the host in a REST
 * client, and GetListAsync sends each request to the customer/klines path with TemplateFailCommons
 * as its fail type.
 */
using System;
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Syverex.BinanceBuffer.SDK.Abstract.Customer;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses.Customer;

namespace Server.Syverex.BinanceBuffer.SDK.Concrete.Customer;

public class KlinesClient : IKlinesService
{
    private readonly IHttpApiClient _httpApiClient;

    public KlinesClient(string host, IRequestContainer requestContainer)
    {
        // With no System.Net.Http import in this file, HttpClientHandler here is the library's own
        // handler, built from the host string.
        var requestHandler = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(requestHandler, requestContainer);
    }

    /// <summary>
    /// Получение списка свечей
    /// </summary>
    public async Task<KlinesResponse> GetListAsync(KlinesRequest request) =>
        await _httpApiClient.RequestAsync<KlinesResponse, TemplateFailCommons>("customer/klines", request);
}
