using System;
using System.Collections.Generic;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Validations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

/// <summary>
/// Every filter is optional and nothing is marked [Required]. Users filters by a list of user ids
/// instead of one required UserId. From and To name each other via nameof for DataCompare.
/// </summary>
public class TemplateFilterByFieldsRequest : DataRangeRequest
{
    /// <summary>
    /// Filter: ID пользователя
    /// </summary>
    public List<int> Users {get;set;}=default;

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
