namespace Server.Syverex.BinanceBuffer.SDK.Enums;

/// <summary>
/// Values start at 10, so default(TemplateStatus), which is 0, matches no member and still passes
/// [Required].
/// </summary>
public enum TemplateStatus
{
    /// <summary>
    /// Хороший
    /// </summary>
    Good = 10,

    /// <summary>
    /// Плохой
    /// </summary>
    Bad = 20,

    /// <summary>
    /// Какой-то еще
    /// </summary>
    SomeElse = 30
}
