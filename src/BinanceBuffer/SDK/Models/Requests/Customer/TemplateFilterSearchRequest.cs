/*
 * Describes a paged free-text template search on top of the DataRangeRequest paging fields, scoped
 * by a required UserId and a required Query.
 */
using Server.Lib.ApiInteraction.Models;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;

public class TemplateFilterSearchRequest : DataRangeRequest
{
    /// <summary>
    /// ID пользователя
    /// </summary>
    [Required]
    public int UserId {get;set;}=default;

    /// <summary>
    /// Filter: Поиск
    /// </summary>
    [Required]
    public string Query {get;set;}=default;
}
