namespace Server.Syverex.BinanceBuffer.SDK.Models;

/// <summary>
/// Unset strings stay null. ProjectId is configured apart from TradingRepositorySettings.
/// </summary>
public class PairCronSettings {
    /// <summary>
    /// Идентификатор проекта для шины
    /// </summary>
    public string ProjectId { get; set; }=default;
    /// <summary>
    /// Идентификатор подписки
    /// </summary>
    public string SubscriptionId { get; set; }=default;
}
