using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;

/// <summary>
/// [Required] never rejects an int, so an omitted Id or UserId arrives as 0.
/// </summary>
public class TemplateByUserRequest {
    /// <summary>
    /// ID объекта
    /// </summary>
    [Required]
    public int Id {get;set;}=default;

    /// <summary>
    /// ID пользователя
    /// </summary>
    [Required]
    public int UserId {get;set;}=default;
}
