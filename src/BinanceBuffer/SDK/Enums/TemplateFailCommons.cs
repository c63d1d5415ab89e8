namespace Server.Syverex.BinanceBuffer.SDK.Enums;

/// <summary>
/// Shared fail type for reads and Delete. Its one member Empty is 0.
/// </summary>
public enum TemplateFailCommons
{
    /// <summary>
    /// Объект не найден
    /// </summary>
    Empty
}
