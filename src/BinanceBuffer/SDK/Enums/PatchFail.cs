namespace Server.Syverex.BinanceBuffer.SDK.Enums;

/// <summary>
/// NotFound is implicitly 0. This is the fail type for Patch calls.
/// </summary>
public enum PatchFail
{
    /// <summary>
    /// Объект не найден
    /// </summary>
    NotFound
}
