/*
 * Describes a paged template filter for one user, optionally narrowed by a status list and a date
 * window.
 */
using System;
using System.Collections.Generic;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Validations;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;

/// <summary>
/// From and To each carry a DataCompare check against the other, so when both are set From must be
/// strictly earlier; a window with one open end passes, and equal ends fail both checks.
/// </summary>
public class TemplateFilterByFieldsRequest : DataRangeRequest
{
    /// <summary>
    /// ID пользователя
    /// </summary>
    [Required]
    public int UserId {get;set;}=default;

    /// <summary>
    /// Filter: Статус
    /// </summary>
    public List<TemplateStatus> Statuses {get;set;}=default;

    /// <summary>
    /// Filter: Дата с
    /// </summary>
    [DataCompare(nameof(To), ValueComparison.IsLessThan, ErrorMessage = "From date must be earlier than end date.")]
    public DateTimeOffset? From {get;set;}=default;

    /// <summary>
    /// Filter: Дата по
    /// </summary>
    [DataCompare(nameof(From), ValueComparison.IsGreaterThan, ErrorMessage = "To date must be later than start date.")]
    public DateTimeOffset? To {get;set;}=default;
}
