/*
 * Identifies one template by its required Id alone, with no user or manager scope.
 */
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

public class TemplateByIdRequest {
    /// <summary>
    /// ID объекта
    /// </summary>
    [Required]
    public int Id {get;set;}=default;
}
