using System;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Bus;

/// <summary>
/// Bus message for one trade, with long ids. An unset instance carries TradeId 0, DateTime.MinValue
/// times and a null PairSymbol.
/// </summary>
public class Trade
{
    /// <summary>
    /// Trade ID
    /// </summary>
    public long TradeId { get; set; } = default;
    /// <summary>
    /// Buyer order ID
    /// </summary>
    public long BuyerOrderId { get; set; } = default;
    /// <summary>
    /// Seller order ID
    /// </summary>
    public long SellerOrderId { get; set; } = default;
    /// <summary>
    /// Пара
    /// </summary>
    public string PairSymbol { get; set; } = default;
    /// <summary>
    /// Время события
    /// </summary>
    public DateTime EventTime { get; set; } = default;
    /// <summary>
    /// Дата создания сделки
    /// </summary>
    public DateTime TradeTime { get; set; } = default;
    /// <summary>
    /// Цена
    /// </summary>
    public decimal Price { get; set; } = default;
    /// <summary>
    /// Объем
    /// </summary>
    public decimal Quantity { get; set; } = default;
}
