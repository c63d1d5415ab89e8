/*
 * Implements the manager template contract over REST, mirroring the customer client but on
 * manager/template paths. Get and Delete address a template by ID alone, Filter can span a list of
 * users, and Create, Patch and Update carry a ManagerId plus a Rating field. Reads use the base,
 * filter and search paths with TemplateFailCommons; writes use POST, PATCH, PUT and DELETE on the
 * base path with CreateFail, PatchFail, UpdateFail or TemplateFailCommons.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Concrete;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Abstract.Manager;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;
using HttpClientHandler = Server.Lib.ApiInteraction.Concrete.HttpClientHandler;

namespace Server.Syverex.BinanceBuffer.SDK.Concrete.Manager;

public class TemplateClient : ITemplateService
{
    /// <summary>
    /// Created once per instance and used by every method; no other state is kept.
    /// </summary>
    private readonly IHttpApiClient _httpApiClient;

    /// <summary>
    /// Each instance builds its own handler and REST client, so two clients for the same host share
    /// nothing.
    /// </summary>
    public TemplateClient(string host, IRequestContainer requestContainer)
    {
        // The alias at the top picks the library handler over the System.Net.Http class of the
        // same name.
        var requestHandler = new HttpClientHandler(host);
        _httpApiClient = new RestApiClient(requestHandler, requestContainer);
    }

    /// <summary>
    /// Получение шаблона
    /// </summary>
    public async Task<TemplateResponse> Get(TemplateByIdRequest request) =>
        await _httpApiClient.RequestAsync<TemplateResponse, TemplateFailCommons>("manager/template", request);

    /// <summary>
    /// Выборка по фильтру
    /// </summary>
    public async Task<DataRangeResponse<TemplateResponse>> Filter(TemplateFilterByFieldsRequest request) =>
        await _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>("manager/template/filter", request);

    /// <summary>
    /// Выборка по поиску
    /// </summary>
    public async Task<DataRangeResponse<TemplateResponse>> Search(TemplateFilterSearchRequest request) =>
        await _httpApiClient.RequestAsync<DataRangeResponse<TemplateResponse>, TemplateFailCommons>("manager/template/search", request);

    /// <summary>
    /// Создание шаблона
    /// </summary>
    public async Task<TemplateCreateResponse> Create(TemplateCreateRequest request) =>
        await _httpApiClient.RequestAsync<TemplateCreateResponse, CreateFail>("manager/template", request, HttpMethod.Post);

    /// <summary>
    /// Редактирование шаблона
    /// </summary>
    public async Task<TemplateResponse> Patch(TemplatePatchRequest request) =>
        await _httpApiClient.RequestAsync<TemplateResponse, PatchFail>("manager/template", request, HttpMethod.Patch);

    /// <summary>
    /// Обновление шаблона
    /// </summary>
    public async Task Update(TemplateUpdateRequest request) =>
        await _httpApiClient.RequestAsync<UpdateFail>("manager/template", request, HttpMethod.Put);

    /// <summary>
    /// Удаление шаблона
    /// </summary>
    public async Task Delete(TemplateByIdRequest request) =>
        await _httpApiClient.RequestAsync<TemplateFailCommons>("manager/template", request, HttpMethod.Delete);
}
