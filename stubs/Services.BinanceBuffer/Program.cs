// Заглушка сервиса BinanceBuffer: только маршруты и методы, которые вызывают клиенты SDK, над хранилищем в памяти.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Bus;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses.Customer;
using Server.Syverex.BinanceBuffer.Service.Models;
using Manager = Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

namespace Services.BinanceBuffer;

/// <summary>
/// Build loads BinanceSettings and the candle list from the file named by KlinesFile, and creates
/// one in-memory TemplateStore shared by every template route. Map reads each request from the JSON
/// body, even on GET and DELETE, checks its DataAnnotations, and either calls the handler or
/// returns a validation problem whose messages are grouped by the first member name. Answer turns a
/// null store result into a problem titled with the failure value's name: 409 for CreateFail, 404
/// otherwise. Page counts every match as TotalCount before applying Skip and Take.
/// </summary>
public class Program
{
    /// <summary>
    /// Запуск: dotnet run --project stubs/Services.BinanceBuffer -- --urls http://127.0.0.1:5080
    /// </summary>
    public static void Main(string[] args) => Build(args).Run();

    /// <summary>
    /// Сборка сервиса с настройками из appsettings.json и свечами из файла KlinesFile
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
        var settings = app.Configuration.GetSection(nameof(BinanceSettings)).Get<BinanceSettings>();
        var klines = JsonSerializer.Deserialize<List<Kline>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, app.Configuration["KlinesFile"])), JsonSerializerOptions.Web);
        var store = new TemplateStore();

        const string customer = "customer/template";
        Map<TemplateByUserRequest>(app, customer, "GET", r => Answer(store.Find(r.Id, r.UserId), TemplateFailCommons.Empty));
        Map<TemplateFilterByFieldsRequest>(app, customer + "/filter", "GET", r => Page(store.Select(t => t.UserId == r.UserId && InWindow(t, r.Statuses, r.From, r.To)), r));
        Map<TemplateFilterSearchRequest>(app, customer + "/search", "GET", r => Page(store.Select(t => t.UserId == r.UserId && Matches(t, r.Query)), r));
        Map<TemplateCreateRequest>(app, customer, "POST", r => Answer(store.Add(new TemplateResponse { UserId = r.UserId, Name = r.Name, Description = r.Description, SomeDate = r.SomeDate, Status = r.Status }), CreateFail.Exists));
        Map<TemplatePatchRequest>(app, customer, "PATCH", r => Answer(store.Change(r.Id, r.UserId, t => Apply(t, r.Name, r.Description, r.SomeDate, r.Status, null)), PatchFail.NotFound));
        Map<TemplateUpdateRequest>(app, customer, "PUT", r => Answer(store.Change(r.Id, r.UserId, t => Apply(t, r.Name, r.Description, r.SomeDate, r.Status, null)), UpdateFail.Unknown));
        Map<TemplateByUserRequest>(app, customer, "DELETE", r => Answer(store.Remove(r.Id, r.UserId), TemplateFailCommons.Empty));

        const string manager = "manager/template";
        Map<Manager.TemplateByIdRequest>(app, manager, "GET", r => Answer(store.Find(r.Id), TemplateFailCommons.Empty));
        Map<Manager.TemplateFilterByFieldsRequest>(app, manager + "/filter", "GET", r => Page(store.Select(t => (r.Users is not { Count: > 0 } || r.Users.Contains(t.UserId)) && InWindow(t, r.Statuses, r.From, r.To)), r));
        Map<Manager.TemplateFilterSearchRequest>(app, manager + "/search", "GET", r => Page(store.Select(t => Matches(t, r.Query)), r));
        Map<Manager.TemplateCreateRequest>(app, manager, "POST", r => Answer(store.Add(new TemplateResponse { UserId = r.UserId, Name = r.Name, Description = r.Description, SomeDate = r.SomeDate, Status = r.Status, Rating = r.Rating }), CreateFail.Exists));
        Map<Manager.TemplatePatchRequest>(app, manager, "PATCH", r => Answer(store.Change(r.Id, null, t => Apply(t, r.Name, r.Description, r.SomeDate, r.Status, r.Rating)), PatchFail.NotFound));
        Map<Manager.TemplateUpdateRequest>(app, manager, "PUT", r => Answer(store.Change(r.Id, null, t => Apply(t, r.Name, r.Description, r.SomeDate, r.Status, r.Rating)), UpdateFail.Unknown));
        Map<Manager.TemplateByIdRequest>(app, manager, "DELETE", r => Answer(store.Remove(r.Id, null), TemplateFailCommons.Empty));

        Map<Manager.TemplateByIdRequest>(app, "inner/template/filter", "GET", r => Answer(store.Find(r.Id), TemplateFailCommons.Empty));
        app.MapGet("inner/version", () => new GetVersionResponse
        {
            InstanceId = settings.InstanceId,
            BinanceConnectionString = settings.BinanceConnectionString,
            QuoteAssets = settings.QuoteAssets,
            MarketsPerThread = settings.MarketsPerThread,
            TopicPrefix = settings.TopicPrefix,
            EventGetTimeOut = settings.EventGetTimeOut,
            ThreadStateLogPeriod = settings.ThreadStateLogPeriod,
            MarketSyncPeriod = settings.MarketSyncPeriod
        });

        Map<KlinesRequest>(app, "customer/klines", "GET", r => Page<KlinesResponse, KlineResponse>(klines
            .Where(k => k.PairSymbol == r.Symbol && (r.To == null || k.StartTime < r.To))
            .OrderBy(k => k.StartTime)
            .Select(k => new KlineResponse
            {
                StartTime = k.StartTime, CloseTime = k.CloseTime, Trades = k.Trades, OpenPrice = k.OpenPrice, ClosePrice = k.ClosePrice,
                HighestPrice = k.HighestPrice, LowestPrice = k.LowestPrice, Volume = k.Volume
            }).ToList(), r));
        return app;
    }

    /// <summary>
    /// Маршрут, который читает запрос из JSON-тела и проверяет его DataAnnotations, как настоящий сервис
    /// </summary>
    private static void Map<TRequest>(WebApplication app, string path, string method, Func<TRequest, IResult> handle) =>
        app.MapMethods(path, [method], async (HttpContext context) =>
        {
            var request = await context.Request.ReadFromJsonAsync<TRequest>();
            var results = new List<ValidationResult>();
            if (Validator.TryValidateObject(request, new ValidationContext(request), results, validateAllProperties: true)) return handle(request);
            return Results.ValidationProblem(results
                .GroupBy(result => result.MemberNames.FirstOrDefault() ?? "")
                .ToDictionary(group => group.Key, group => group.Select(result => result.ErrorMessage).ToArray()));
        });

    /// <summary>
    /// Результат, а если его нет - ошибка с именем значения fail
    /// </summary>
    private static IResult Answer(object? result, Enum fail) => result != null
        ? Results.Ok(result)
        : Results.Problem(title: fail.ToString(), detail: $"{fail.GetType().Name}.{fail}", statusCode: fail is CreateFail ? StatusCodes.Status409Conflict : StatusCodes.Status404NotFound);

    private static IResult Page(List<TemplateResponse> templates, DataRangeRequest range) => Page<DataRangeResponse<TemplateResponse>, TemplateResponse>(templates, range);

    private static IResult Page<TPage, T>(List<T> items, DataRangeRequest range) where TPage : DataRangeResponse<T>, new() =>
        Results.Ok(new TPage { Items = items.Skip(range.Skip).Take(range.Take).ToList(), TotalCount = items.Count });

    private static bool InWindow(TemplateResponse template, List<TemplateStatus>? statuses, DateTimeOffset? from, DateTimeOffset? to) =>
        (statuses is not { Count: > 0 } || statuses.Contains(template.Status)) && (from == null || template.SomeDate >= from) && (to == null || template.SomeDate <= to);

    private static bool Matches(TemplateResponse template, string query) =>
        template.Name.Contains(query, StringComparison.OrdinalIgnoreCase) || template.Description.Contains(query, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Замена заданных полей шаблона; незаданные (null) остаются прежними
    /// </summary>
    private static void Apply(TemplateResponse template, string? name, string? description, DateTimeOffset? someDate, TemplateStatus? status, int? rating)
    {
        template.Name = name ?? template.Name;
        template.Description = description ?? template.Description;
        template.SomeDate = someDate ?? template.SomeDate;
        template.Status = status ?? template.Status;
        template.Rating = rating ?? template.Rating;
    }
}
