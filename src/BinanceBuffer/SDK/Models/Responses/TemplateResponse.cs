using System;
using Server.Syverex.BinanceBuffer.SDK.Enums;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Responses;

/// <summary>
/// Shared by the customer and manager clients. It has Rating, though customer create and update
/// requests cannot set it.
/// </summary>
public class TemplateResponse {
    /// <summary>
    /// ID объекта
    /// </summary>
    public int Id {get;set;}=default;

    /// <summary>
    /// ID пользователя
    /// </summary>
    public int UserId {get;set;}=default;

    /// <summary>
    /// Имя
    /// </summary>
    public string Name {get;set;}=default;

    /// <summary>
    /// Описание
    /// </summary>
    public string Description {get;set;}=default;

    /// <summary>
    /// Дата
    /// </summary>
    public DateTimeOffset SomeDate {get;set;}=default;

    /// <summary>
    /// Статус
    /// </summary>
    public TemplateStatus Status {get;set;}=default;

    /// <summary>
    /// Рейтинг
    /// </summary>
    public int Rating {get;set;}=default;
}
