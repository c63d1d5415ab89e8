using System;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Bus;

/// <summary>
/// Bus message for one candle. Unset fields read as a null symbol, DateTime.MinValue times, zero
/// prices and Closed false, so an unfilled message looks like an open candle. KlineResponse drops
/// PairSymbol, EventTime and Closed.
/// </summary>
public class Kline
{
    /// <summary>
    /// Пара
    /// </summary>
    public string PairSymbol { get; set; } = default;
    /// <summary>
    /// Время события
    /// </summary>
    public DateTime EventTime { get; set; } = default;
    /// <summary>
    /// Дата открытия свечи
    /// </summary>
    public DateTime StartTime { get; set; } = default;
    /// <summary>
    /// Дата закрытия свечи
    /// </summary>
    public DateTime CloseTime { get; set; } = default;
    /// <summary>
    /// Количество сделок за период
    /// </summary>
    public int Trades { get; set; } = default;
    /// <summary>
    /// Открытие
    /// </summary>
    public decimal OpenPrice { get; set; } = default;
    /// <summary>
    /// Закрытие
    /// </summary>
    public decimal ClosePrice { get; set; } = default;
    /// <summary>
    /// Максимум
    /// </summary>
    public decimal HighestPrice { get; set; } = default;
    /// <summary>
    /// Минимум
    /// </summary>
    public decimal LowestPrice { get; set; } = default;
    /// <summary>
    /// Объем
    /// </summary>
    public decimal Volume { get; set; } = default;
    /// <summary>
    /// Свеча закрылась
    /// </summary>
    public bool Closed { get; set; } = default;
}
