using System;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

/// <summary>
/// Same fields as the manager create request, plus Id and minus UserId. Only Name and Description
/// can fail [Required]; the int, date and enum fields pass at their defaults.
/// </summary>
public class TemplateUpdateRequest {
    /// <summary>
    /// ID менеджера
    /// </summary>
    [Required]
    public int ManagerId {get;set;}=default;

    /// <summary>
    /// ID объекта
    /// </summary>
    [Required]
    public int Id {get;set;}=default;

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

    /// <summary>
    /// Рейтинг
    /// </summary>
    [Required]
    public int Rating {get;set;}=default;
}
