using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;

namespace Server.Syverex.BinanceBuffer.SDK.Abstract.Customer;

/// <summary>
/// Customer template operations. Every request here carries UserId. The manager interface of the
/// same name addresses templates by Id alone, so code importing both namespaces must alias one of
/// them.
/// </summary>
public interface ITemplateService
{
    /// <summary>
    /// Получение шаблона
    /// </summary>
    Task<TemplateResponse> Get(TemplateByUserRequest request);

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
    Task Delete(TemplateByUserRequest request);
}
