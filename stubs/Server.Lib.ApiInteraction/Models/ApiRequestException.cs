// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
using System;
using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Models;

/// <summary>
/// Неуспешный ответ сервиса
/// </summary>
public class ApiRequestException<TFail> : Exception where TFail : struct, Enum
{
    /// <summary>
    /// Исключение со значением ошибки и сообщением сервиса
    /// </summary>
    public ApiRequestException(TFail? fail, string message, IReadOnlyList<string> errors) : base(message)
    {
        Fail = fail;
        Errors = errors;
    }

    /// <summary>
    /// Значение ошибки, названное сервисом; null, если сервис не назвал его (например, запрос не прошёл проверку)
    /// </summary>
    public TFail? Fail { get; }

    /// <summary>
    /// Сообщения проверки запроса (DataAnnotations), отклонённого сервисом
    /// </summary>
    public IReadOnlyList<string> Errors { get; }
}
