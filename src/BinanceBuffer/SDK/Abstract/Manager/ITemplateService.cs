using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;

namespace Server.Syverex.BinanceBuffer.SDK.Abstract.Manager;

/// <summary>
/// Manager template operations. Get and Delete take only an Id, with no UserId. The create, patch
/// and update requests add ManagerId and Rating over the customer ones.
/// </summary>
public interface ITemplateService
{
    /// <summary>
    /// Получение шаблона
    /// </summary>
    Task<TemplateResponse> Get(TemplateByIdRequest request);

    /// <summary>
    /// Выборка по фильтру
    /// </summary>
    Task<DataRangeResponse<TemplateResponse>> Filter(TemplateFilterByFieldsRequest request);

    /// <summary>
    /// Выборка по поиску
    /// </summary>
    Task<DataRangeResponse<TemplateResponse>> Search(TemplateFilterSearchRequest request);

    /// <summary>
    /// Создание шаблона
    /// </summary>
    Task<TemplateCreateResponse> Create(TemplateCreateRequest request);

    /// <summary>
    /// Редактирование шаблона
    /// </summary>
    Task<TemplateResponse> Patch(TemplatePatchRequest request);

    /// <summary>
    /// Обновление шаблона
    /// </summary>
    Task Update(TemplateUpdateRequest request);

    /// <summary>
    /// Удаление шаблона
    /// </summary>
    Task Delete(TemplateByIdRequest request);
}
