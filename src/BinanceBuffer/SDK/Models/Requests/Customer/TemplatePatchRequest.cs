using System;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;

/// <summary>
/// Only Id and UserId are required. The other fields are nullable and may be left null, whereas
/// TemplateUpdateRequest requires every field.
/// </summary>
public class TemplatePatchRequest {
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

    /// <summary>
    /// Имя
    /// </summary>
    public string? Name {get;set;}=default;

    /// <summary>
    /// Описание
    /// </summary>
    public string? Description {get;set;}=default;

    /// <summary>
    /// Дата
    /// </summary>
    public DateTimeOffset? SomeDate {get;set;}=default;

    /// <summary>
    /// Статус
    /// </summary>
    public TemplateStatus? Status {get;set;}=default;
}
