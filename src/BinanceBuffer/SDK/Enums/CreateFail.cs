namespace Server.Syverex.BinanceBuffer.SDK.Enums;

/// <summary>
/// Exists takes the implicit value 0, so inserting a member before it shifts its number.
/// </summary>
public enum CreateFail
{
    /// <summary>
    /// Объект с данным названием уже существует
    /// </summary>
    Exists
}
