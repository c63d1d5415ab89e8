using System;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Responses.Customer;

/// <summary>
/// API form of the bus Kline without PairSymbol, EventTime and Closed, so this type cannot show
/// whether a candle was closed.
/// </summary>
public class KlineResponse
{
    /// <summary>
    /// Дата открытия свечи
    /// </summary>
    public DateTime StartTime {get;set;} = default;
    /// <summary>
    /// Дата закрытия свечи
    /// </summary>
    public DateTime CloseTime {get;set;} = default;
    /// <summary>
    /// Количество сделок за период
    /// </summary>
    public int Trades {get;set;} = default;
    /// <summary>
    /// Цена открытия свечи
    /// </summary>
    public decimal OpenPrice {get;set;} = default;
    /// <summary>
    /// Цена закрытия свечи
    /// </summary>
    public decimal ClosePrice {get;set;} = default;
    /// <summary>
    /// Максимальная цена за период
    /// </summary>
    public decimal HighestPrice {get;set;} = default;
    /// <summary>
    /// Минимальная цена за период
    /// </summary>
    public decimal LowestPrice {get;set;} = default;
    /// <summary>
    /// Объем за период
    /// </summary>
    public decimal Volume {get;set;} = default;
}
