/*
 * The tests drive the SDK clients against the service at the fixture's Host. xUnit builds one
 * fixture for the whole class, so all tests share one template store, and each test keeps to its
 * own user Ids (101/102, 201/202, 301, 401/402, 501) and names. Fails and Rejected turn a thrown
 * ApiRequestException into assertions: Fails expects a named failure value, and Rejected expects
 * none and returns the validation messages. The klines and version tests read data the service
 * loads at start, not data the tests create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Server.Lib.ApiInteraction.Concrete;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;
using Server.Syverex.BinanceBuffer.Service.Models;
using Xunit;
using Customer = Server.Syverex.BinanceBuffer.SDK.Concrete.Customer;
using Inner = Server.Syverex.BinanceBuffer.SDK.Concrete.Inner;
using Manager = Server.Syverex.BinanceBuffer.SDK.Concrete.Manager;
using ManagerRequests = Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

namespace Server.Syverex.BinanceBuffer.Tests;

/// <summary>
/// Задачи SDK через его клиенты против заглушки сервиса; каждый тест со своими пользователями
/// </summary>
public class ClientTests : IClassFixture<ServiceFixture>
{
    private static readonly DateTimeOffset Day = new(2026, 12, 1, 0, 0, 0, TimeSpan.Zero);
    /// <summary>
    /// Used as an Id that no template created in these tests has.
    /// </summary>
    private const int Missing = int.MaxValue;
    private readonly ServiceFixture _service;
    private readonly Customer.TemplateClient _customer;
    private readonly Manager.TemplateClient _manager;

    public ClientTests(ServiceFixture service)
    {
        _service = service;
        _customer = new Customer.TemplateClient(service.Host, new RequestContainer());
        _manager = new Manager.TemplateClient(service.Host, new RequestContainer());
    }

    private Task<TemplateCreateResponse> Create(int userId, string name, string description, DateTimeOffset someDate, TemplateStatus status) =>
        _customer.Create(new TemplateCreateRequest { UserId = userId, Name = name, Description = description, SomeDate = someDate, Status = status });

    /// <summary>
    /// Assert.ThrowsAsync needs exactly ApiRequestException&lt;TFail&gt;, with TFail inferred from
    /// the expected value. Fails(CreateFail.Exists, ...) therefore passes only if the call throws
    /// ApiRequestException&lt;CreateFail&gt; whose Fail is Exists.
    /// </summary>
    private static async Task Fails<TFail>(TFail fail, Func<Task> call) where TFail : struct, Enum =>
        Assert.Equal(fail, (await Assert.ThrowsAsync<ApiRequestException<TFail>>(call)).Fail);

    private static async Task<IReadOnlyList<string>> Rejected<TFail>(Func<Task> call) where TFail : struct, Enum
    {
        var exception = await Assert.ThrowsAsync<ApiRequestException<TFail>>(call);
        Assert.Null(exception.Fail);
        return exception.Errors;
    }

    /// <summary>
    /// Клиент работает только со своими шаблонами
    /// </summary>
    [Fact]
    public async Task Customer_WorksOnItsOwnTemplatesOnly()
    {
        // Two templates of user 101, dated Day and Day+5 with statuses Good and Bad. User 102 also
        // gets an Alpha, which every query for user 101 must leave out.
        var first = await Create(101, "Alpha", "first", Day, TemplateStatus.Good);
        var second = await Create(101, "Beta", "like alpha", Day.AddDays(5), TemplateStatus.Bad);
        await Create(102, "Alpha", "another user's", Day, TemplateStatus.Good);

        Assert.Equal("Alpha", (await _customer.Get(new TemplateByUserRequest { Id = first.Id, UserId = 101 })).Name);
        // Of user 101's templates only first is Good.
        var good = await _customer.Filter(new TemplateFilterByFieldsRequest { UserId = 101, Statuses = [TemplateStatus.Good] });
        Assert.Equal([first.Id], good.Items.Select(t => t.Id));
        // From Day+1 keeps second, dated Day+5, and drops first, dated Day.
        var later = await _customer.Filter(new TemplateFilterByFieldsRequest { UserId = 101, From = Day.AddDays(1) });
        Assert.Equal([second.Id], later.Items.Select(t => t.Id));
        // The query matches Name or Description in any case: first by the name Alpha, second by
        // "like alpha". TotalCount is therefore 2, and Skip 1, Take 1 leaves only second, the
        // later by Id.
        var found = await _customer.Search(new TemplateFilterSearchRequest { UserId = 101, Query = "ALPHA", Skip = 1, Take = 1 });
        Assert.Equal(2, found.TotalCount);
        Assert.Equal([second.Id], found.Items.Select(t => t.Id));

        // Only Description is sent, and the result shows Name and Status kept.
        var patched = await _customer.Patch(new TemplatePatchRequest { Id = first.Id, UserId = 101, Description = "patched" });
        Assert.Equal(("Alpha", "patched", TemplateStatus.Good), (patched.Name, patched.Description, patched.Status));
        await _customer.Update(new TemplateUpdateRequest { Id = first.Id, UserId = 101, Name = "Gamma", Description = "updated", SomeDate = Day.AddDays(2), Status = TemplateStatus.SomeElse });
        // Update moved first to Day+2, so the window Day+1..Day+3 holds it alone; second, at
        // Day+5, lies past To.
        var window = await _customer.Filter(new TemplateFilterByFieldsRequest { UserId = 101, From = Day.AddDays(1), To = Day.AddDays(3) });
        var updated = Assert.Single(window.Items);
        Assert.Equal((first.Id, "Gamma", "updated", TemplateStatus.SomeElse), (updated.Id, updated.Name, updated.Description, updated.Status));

        await _customer.Delete(new TemplateByUserRequest { Id = first.Id, UserId = 101 });
        Assert.Equal([second.Id], (await _customer.Filter(new TemplateFilterByFieldsRequest { UserId = 101 })).Items.Select(t => t.Id));
    }

    /// <summary>
    /// Менеджер работает с шаблонами всех пользователей по Id
    /// </summary>
    [Fact]
    public async Task Manager_WorksOnEveryUsersTemplatesById()
    {
        // Both templates are named Delta but belong to different users, so creating the second is
        // not refused as a duplicate.
        ManagerRequests.TemplateCreateRequest Request(int userId, int rating) =>
            new() { ManagerId = 1, UserId = userId, Name = "Delta", Description = "grid", SomeDate = Day, Status = TemplateStatus.Good, Rating = rating };
        var first = await _manager.Create(Request(201, 3));
        var second = await _manager.Create(Request(202, 4));

        var got = await _manager.Get(new ManagerRequests.TemplateByIdRequest { Id = first.Id });
        Assert.Equal((201, 3), (got.UserId, got.Rating));
        // Users keeps only user 202's template; SomeDate equal to To still passes.
        var filtered = await _manager.Filter(new ManagerRequests.TemplateFilterByFieldsRequest { Users = [202], Statuses = [TemplateStatus.Good], From = Day.AddDays(-1), To = Day });
        Assert.Equal([second.Id], filtered.Items.Select(t => t.Id));
        // Search has no user filter, so it sees every Delta in the shared store, and no other test
        // uses that name. TotalCount counts both, while Take 1 returns first, the lower Id.
        var found = await _manager.Search(new ManagerRequests.TemplateFilterSearchRequest { Query = "delta", Take = 1 });
        Assert.Equal(2, found.TotalCount);
        Assert.Equal([first.Id], found.Items.Select(t => t.Id));

        var patched = await _manager.Patch(new ManagerRequests.TemplatePatchRequest { ManagerId = 1, Id = first.Id, Rating = 5 });
        Assert.Equal(("Delta", 5), (patched.Name, patched.Rating));
        await _manager.Update(new ManagerRequests.TemplateUpdateRequest { ManagerId = 1, Id = second.Id, Name = "Epsilon", Description = "dca", SomeDate = Day, Status = TemplateStatus.Bad, Rating = 1 });
        var updated = await _manager.Get(new ManagerRequests.TemplateByIdRequest { Id = second.Id });
        Assert.Equal(("Epsilon", "dca", TemplateStatus.Bad, 1), (updated.Name, updated.Description, updated.Status, updated.Rating));

        // Second was user 202's only template, so the filter that follows comes back empty.
        await _manager.Delete(new ManagerRequests.TemplateByIdRequest { Id = second.Id });
        Assert.Empty((await _manager.Filter(new ManagerRequests.TemplateFilterByFieldsRequest { Users = [202] })).Items);
    }

    /// <summary>
    /// Внутреннее чтение шаблона любого пользователя
    /// </summary>
    [Fact]
    public async Task Inner_ReadsAnyUsersTemplate()
    {
        var created = await Create(301, "Zeta", "secret", Day, TemplateStatus.Good);
        var template = await new Inner.TemplateClient(_service.Host, new RequestContainer()).GetSomeSecretData(new ManagerRequests.TemplateByIdRequest { Id = created.Id });
        Assert.Equal((301, "Zeta"), (template.UserId, template.Name));
    }

    /// <summary>
    /// Данные версии - BinanceSettings сервиса
    /// </summary>
    [Fact]
    public async Task Version_IsTheServicesBinanceSettings()
    {
        var version = await new Inner.VersionClient(_service.Host, new RequestContainer()).GetVersionData();
        // Assert.Equivalent compares the response with the BinanceSettings section of the
        // fixture's configuration, property by property.
        Assert.Equivalent(version, _service.App.Configuration.GetSection(nameof(BinanceSettings)).Get<BinanceSettings>());
        Assert.Equal(["USDT", "BTC"], version.QuoteAssets);
    }

    /// <summary>
    /// Свечи одной пары до To, старые первыми, постранично
    /// </summary>
    [Fact]
    public async Task Klines_OfOneSymbolBeforeTo_OldestFirst_Paged()
    {
        var klines = new Customer.KlinesClient(_service.Host, new RequestContainer());
        // To is exclusive at 00:02 UTC: TotalCount 2 means two BTCUSDT candles start before it,
        // and Take 1 returns only the oldest, the one at 00:00.
        var page = await klines.GetListAsync(new KlinesRequest { Symbol = "BTCUSDT", To = new DateTime(2026, 12, 1, 0, 2, 0, DateTimeKind.Utc), Take = 1 });
        var kline = Assert.Single(page.Items);
        Assert.Equal((2, new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc), 95), (page.TotalCount, kline.StartTime, kline.Trades));
        // A symbol with no candles gives an empty page with TotalCount 0, not an exception.
        var unknown = await klines.GetListAsync(new KlinesRequest { Symbol = "UNKNOWN" });
        Assert.Equal(0, unknown.TotalCount);
        Assert.Empty(unknown.Items);
    }

    /// <summary>
    /// Запрос, нарушающий DataAnnotations, отклоняется с их сообщениями
    /// </summary>
    [Fact]
    public async Task RequestsBreakingDataAnnotations_AreRejectedWithTheirMessages()
    {
        // From after To breaks both date rules, giving one message per date property in this
        // order.
        Assert.Equal(["From date must be earlier than end date.", "To date must be later than start date."],
            await Rejected<TemplateFailCommons>(() => _customer.Filter(new TemplateFilterByFieldsRequest { UserId = 501, From = Day, To = Day.AddDays(-1) })));
        // CreateFail is the type argument because it is the failure enum of Create.
        Assert.Equal(["The Name field is required."], await Rejected<CreateFail>(() => Create(501, "", "no name", Day, TemplateStatus.Good)));
        Assert.Equal(["The Query field is required."], await Rejected<TemplateFailCommons>(() => _manager.Search(new ManagerRequests.TemplateFilterSearchRequest { Query = "" })));
    }

    /// <summary>
    /// Отсутствующий, чужой или повторный шаблон: исключение со значением ошибки
    /// </summary>
    [Fact]
    public async Task MissingForeignOrDuplicateTemplates_FailWithTheirValues()
    {
        // The calls below try to reach this template as user 402, to read or change Ids that do
        // not exist, or to create it again under the same name.
        var created = await Create(401, "Eta", "mine", Day, TemplateStatus.Good);
        var inner = new Inner.TemplateClient(_service.Host, new RequestContainer());
        // Another user's Id fails with Empty, the same value as a missing Id.
        await Fails(TemplateFailCommons.Empty, () => _customer.Get(new TemplateByUserRequest { Id = created.Id, UserId = 402 }));
        await Fails(TemplateFailCommons.Empty, () => _customer.Delete(new TemplateByUserRequest { Id = created.Id, UserId = 402 }));
        await Fails(TemplateFailCommons.Empty, () => _manager.Get(new ManagerRequests.TemplateByIdRequest { Id = Missing }));
        await Fails(TemplateFailCommons.Empty, () => _manager.Delete(new ManagerRequests.TemplateByIdRequest { Id = Missing }));
        await Fails(TemplateFailCommons.Empty, () => inner.GetSomeSecretData(new ManagerRequests.TemplateByIdRequest { Id = Missing }));
        // The same user and name give Exists, even with a different description and status.
        await Fails(CreateFail.Exists, () => Create(401, "Eta", "again", Day, TemplateStatus.Bad));
        // Patch and Update of a missing Id each report a value of their own enum rather than
        // TemplateFailCommons.Empty.
        await Fails(PatchFail.NotFound, () => _customer.Patch(new TemplatePatchRequest { Id = Missing, UserId = 401, Name = "Theta" }));
        await Fails(UpdateFail.Unknown, () => _manager.Update(new ManagerRequests.TemplateUpdateRequest { Id = Missing, Name = "Theta", Description = "none", SomeDate = Day }));
    }
}
