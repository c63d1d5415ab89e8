namespace Server.Syverex.BinanceBuffer.SDK.Models.Responses;

/// <summary>
/// Carries only the Id of the created template, and no other fields are returned.
/// </summary>
public class TemplateCreateResponse {
    /// <summary>
    /// ID созданного элемента шаблона
    /// </summary>
    public int Id {get;set;}=default;
}
