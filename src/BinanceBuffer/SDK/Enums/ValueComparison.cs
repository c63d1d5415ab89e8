namespace Server.Syverex.BinanceBuffer.SDK.Enums;

/// <summary>
/// Тип сравнения
/// </summary>
public enum ValueComparison
{
    /// <summary>
    /// Меньше указанного
    /// </summary>
    IsLessThan = 0,

    /// <summary>
    /// Больше указанного
    /// </summary>
    IsGreaterThan = 1,
}
