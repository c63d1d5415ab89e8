/*
 * Declares the customer-facing contract for fetching one page of candles for a symbol, returned as
 * a paged range response.
 */
using System.Threading.Tasks;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses.Customer;

namespace Server.Syverex.BinanceBuffer.SDK.Abstract.Customer;

public interface IKlinesService
{
    /// <summary>
    /// Получение списка свечей
    /// </summary>
    Task<KlinesResponse> GetListAsync(KlinesRequest request);
}
