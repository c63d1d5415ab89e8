namespace Server.Syverex.BinanceBuffer.Repository.Models;

/// <summary>
/// Strings initialised with default are null, so a ProjectId or topic left out of configuration
/// stays null.
/// </summary>
public class TradingRepositorySettings {
    /// <summary>
    /// Идентификатор проекта для шины
    /// </summary>
    public string ProjectId { get; set; }=default;

    /// <summary>
    /// Название топика для торгов
    /// </summary>
    public string TradeTopic { get; set; }=default;
    /// <summary>
    /// Название топика для свечей
    /// </summary>
    public string KlineTopic { get; set; }=default;
}
