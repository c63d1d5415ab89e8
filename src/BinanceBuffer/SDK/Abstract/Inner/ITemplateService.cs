/*
 * Declares a single inner-side lookup that takes an ID-only request from the Manager models and
 * returns one template.
 */
using System.Threading.Tasks;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;

namespace Server.Syverex.BinanceBuffer.SDK.Abstract.Inner;

public interface ITemplateService
{
    /// <summary>
    /// Получение шаблона
    /// </summary>
    Task<TemplateResponse> GetSomeSecretData(TemplateByIdRequest request);
}
