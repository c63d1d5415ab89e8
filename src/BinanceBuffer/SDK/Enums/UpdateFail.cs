namespace Server.Syverex.BinanceBuffer.SDK.Enums;

/// <summary>
/// Used only by Update calls. Its single member Unknown is 0.
/// </summary>
public enum UpdateFail
{
    /// <summary>
    /// Объект не найден
    /// </summary>
    Unknown
}
