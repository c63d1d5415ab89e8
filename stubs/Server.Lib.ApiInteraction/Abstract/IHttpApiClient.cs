// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Server.Lib.ApiInteraction.Abstract;

public interface IHttpApiClient
{
    /// <summary>
    /// Запрос к сервису: тело ответа как TResponse; неуспешный ответ бросает ApiRequestException с TFail
    /// </summary>
    Task<TResponse> RequestAsync<TResponse, TFail>(string path, object? request, HttpMethod? method = null) where TFail : struct, Enum;

    /// <summary>
    /// Запрос к сервису без результата; неуспешный ответ бросает ApiRequestException с TFail
    /// </summary>
    Task RequestAsync<TFail>(string path, object? request, HttpMethod? method = null) where TFail : struct, Enum;
}
