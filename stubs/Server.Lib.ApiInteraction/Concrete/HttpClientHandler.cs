// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Server.Lib.ApiInteraction.Concrete;

public class HttpClientHandler
{
    private readonly HttpClient _httpClient;

    /// <summary>
    /// Обработчик запросов к хосту сервиса, например http://127.0.0.1:5080
    /// </summary>
    public HttpClientHandler(string host) =>
        _httpClient = new HttpClient { BaseAddress = new Uri(host.TrimEnd('/') + "/") };

    /// <summary>
    /// Отправка запроса по пути относительно хоста
    /// </summary>
    public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request) => _httpClient.SendAsync(request);
}
