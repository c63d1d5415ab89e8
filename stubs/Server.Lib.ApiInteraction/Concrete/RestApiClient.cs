// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Server.Lib.ApiInteraction.Abstract;
using Server.Lib.ApiInteraction.Models;

namespace Server.Lib.ApiInteraction.Concrete;

public class RestApiClient : IHttpApiClient
{
    private readonly HttpClientHandler _handler;
    private readonly IRequestContainer _requestContainer;

    /// <summary>
    /// REST-клиент: запрос уходит JSON-телом, ответ читается из JSON
    /// </summary>
    public RestApiClient(HttpClientHandler handler, IRequestContainer requestContainer)
    {
        _handler = handler;
        _requestContainer = requestContainer;
    }

    /// <summary>
    /// Запрос к сервису: тело ответа как TResponse; неуспешный ответ бросает ApiRequestException с TFail
    /// </summary>
    public async Task<TResponse> RequestAsync<TResponse, TFail>(string path, object? request, HttpMethod? method = null) where TFail : struct, Enum
    {
        using var response = await SendAsync<TFail>(path, request, method);
        return await response.Content.ReadFromJsonAsync<TResponse>();
    }

    /// <summary>
    /// Запрос к сервису без результата; неуспешный ответ бросает ApiRequestException с TFail
    /// </summary>
    public async Task RequestAsync<TFail>(string path, object? request, HttpMethod? method = null) where TFail : struct, Enum
    {
        using var response = await SendAsync<TFail>(path, request, method);
    }

    private async Task<HttpResponseMessage> SendAsync<TFail>(string path, object? request, HttpMethod? method) where TFail : struct, Enum
    {
        using var message = new HttpRequestMessage(method ?? HttpMethod.Get, path) { Content = JsonContent.Create(request) };
        foreach (var header in _requestContainer.Headers)
            message.Headers.Add(header.Key, header.Value);

        var response = await _handler.SendAsync(message);
        if (response.IsSuccessStatusCode) return response;

        using (response)
        {
            var body = await response.Content.ReadAsStringAsync();
            var problem = body.Length == 0 ? new Problem() : JsonSerializer.Deserialize<Problem>(body, JsonSerializerOptions.Web);
            var errors = problem.Errors?.Values.SelectMany(messages => messages).ToArray() ?? [];
            TFail? fail = Enum.TryParse<TFail>(problem.Title, out var value) ? value : null;
            var text = errors.Length > 0 ? string.Join(" ", errors) : problem.Detail ?? problem.Title ?? response.ReasonPhrase;
            throw new ApiRequestException<TFail>(fail, text, errors);
        }
    }

    /// <summary>
    /// Тело неуспешного ответа (problem details): Title - имя значения ошибки, Errors - сообщения проверки
    /// </summary>
    private class Problem
    {
        /// <summary>
        /// Имя значения ошибки
        /// </summary>
        public string? Title { get; set; } = default;

        /// <summary>
        /// Сообщение сервиса
        /// </summary>
        public string? Detail { get; set; } = default;

        /// <summary>
        /// Сообщения проверки по свойствам
        /// </summary>
        public Dictionary<string, string[]>? Errors { get; set; } = default;
    }
}
