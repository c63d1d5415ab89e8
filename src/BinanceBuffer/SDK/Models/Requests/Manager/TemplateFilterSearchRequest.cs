/*
 * Describes a paged free-text search across templates, with only a required Query and no user
 * scope.
 */
using Server.Lib.ApiInteraction.Models;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

public class TemplateFilterSearchRequest : DataRangeRequest
{

    /// <summary>
    /// Filter: Поиск
    /// </summary>
    [Required]
    public string Query {get;set;}=default;
}
