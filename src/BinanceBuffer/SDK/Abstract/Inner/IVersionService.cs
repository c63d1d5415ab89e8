/*
 * Declares the inner-side call that returns the service's settings snapshot as a
 * GetVersionResponse.
 */
using System.Threading.Tasks;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;

namespace Server.Syverex.BinanceBuffer.SDK.Abstract.Inner;

public interface IVersionService
{
    /// <summary>
    /// Получение данных версии
    /// </summary>
    Task<GetVersionResponse> GetVersionData();
}
