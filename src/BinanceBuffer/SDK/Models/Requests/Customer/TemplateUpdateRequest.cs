using System;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;

/// <summary>
/// Every field is marked [Required], but only Name and Description can actually fail it. The
/// value-type fields pass at their defaults, including Status 0.
/// </summary>
public class TemplateUpdateRequest {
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
    [Required]
    public string Name {get;set;}=default;

    /// <summary>
    /// Описание
    /// </summary>
    [Required]
    public string Description {get;set;}=default;

    /// <summary>
    /// Дата
    /// </summary>
    [Required]
    public DateTimeOffset SomeDate {get;set;}=default;

    /// <summary>
    /// Статус
    /// </summary>
    [Required]
    public TemplateStatus Status {get;set;}=default;
}
