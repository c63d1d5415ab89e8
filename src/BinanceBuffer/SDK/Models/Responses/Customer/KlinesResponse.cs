/*
 * Types the paged candle response as a DataRangeResponse of KlineResponse items.
 */
using Server.Lib.ApiInteraction.Models;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Responses.Customer;

public class KlinesResponse : DataRangeResponse<KlineResponse>{

}
