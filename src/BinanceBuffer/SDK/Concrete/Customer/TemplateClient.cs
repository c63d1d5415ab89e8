/*
 * Implements the customer template contract as one REST client whose methods each forward their
 * request to a customer/template path. Reads go to the base, filter or search path with
 * TemplateFailCommons as the fail type, while create, patch, update and delete reuse the base path
 * with POST, PATCH, PUT and DELETE and their own fail enums. Update and Delete return no body, so
 * they call the RequestAsync overload that takes only a fail type. Every request type sent here
 * carries a required UserId.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Abstract.Customer;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;
using HttpClientHandler = Server.Lib.ApiInteraction.Concrete.HttpClientHandler;

namespace Server.Syverex.BinanceBuffer.SDK.Concrete.Customer;

public class TemplateClient : ITemplateService
{
    /// <summary>
    /// Built once in the constructor and shared by all seven methods; it is the only state the
    /// client holds.
    /// </summary>
    private readonly IHttpApiClient _httpApiClient;

    public TemplateClient(string host, IRequestContainer requestContainer)
    {
        // The using alias at the top makes this the library's HttpClientHandler rather than the
        // System.Net.Http class of the same name, which that import would otherwise make
        // ambiguous.
        var requestHandler = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(requestHandler, requestContainer);
    }

    /// <summary>
    /// Получение шаблона
    /// </summary>
    public async Task<TemplateResponse> Get(TemplateByUserRequest request) =>
        await _httpApiClient.RequestAsync<TemplateResponse, TemplateFailCommons>("customer/template", request);

    /// <summary>
    /// Выборка по фильтру
    /// </summary>
    public async Task<DataRangeResponse<TemplateResponse>> Filter(TemplateFilterByFieldsRequest request) =>
        await _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>("customer/template/filter", request);

    /// <summary>
    /// Выборка по поиску
    /// </summary>
    public async Task<DataRangeResponse<TemplateResponse>> Search(TemplateFilterSearchRequest request) =>
        await _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>("customer/template/search", request);

    /// <summary>
    /// Создание шаблона
    /// </summary>
    public async Task<TemplateCreateResponse> Create(TemplateCreateRequest request) =>
        await _httpApiClient.RequestAsync<TemplateCreateResponse, CreateFail>("customer/template", request, HttpMethod.Post);

    /// <summary>
    /// Редактирование шаблона
    /// </summary>
    public async Task<TemplateResponse> Patch(TemplatePatchRequest request) =>
        await _httpApiClient.RequestAsync<TemplateResponse, PatchFail>("customer/template", request, HttpMethod.Patch);

    /// <summary>
    /// Обновление шаблона
    /// </summary>
    public async Task Update(TemplateUpdateRequest request) =>
        await _httpApiClient.RequestAsync<UpdateFail>("customer/template", request, HttpMethod.Put);

    /// <summary>
    /// Удаление шаблона
    /// </summary>
    public async Task Delete(TemplateByUserRequest request) =>
        await _httpApiClient.RequestAsync<TemplateFailCommons>("customer/template", request, HttpMethod.Delete);
}
