// Пример: каждая задача SDK по разу через клиенты SDK против сервиса по адресу из аргумента.
using System;
using System.Text.Json;
using Server.Lib.ApiInteraction.Concrete;
using Server.Lib.ApiInteraction.Models;
using Server.Syverex.BinanceBuffer.SDK.Enums;
using Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Customer = Server.Syverex.BinanceBuffer.SDK.Concrete.Customer;
using Inner = Server.Syverex.BinanceBuffer.SDK.Concrete.Inner;
using Manager = Server.Syverex.BinanceBuffer.SDK.Concrete.Manager;
using ManagerRequests = Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

// Customer and manager template clients each create one template, then get, filter, search, patch
// and update it, and Print writes each result as JSON. The inner clients then read a template by
// Id and the version data, and the klines client reads candles. The deletes wait until every read
// that needs created.Id or managed.Id is done. The last two blocks catch ApiRequestException to
// show a request rejected by its rules and a Get that fails after Delete.
var host = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
var container = new RequestContainer();
// Fixed UTC date used as SomeDate of both templates and as the middle of the customer Filter
// window, one day either side, so the created template falls inside it.
var date = new DateTimeOffset(2026, 12, 1, 0, 0, 0, TimeSpan.Zero);
void Print(string job, object result) => Console.WriteLine($"{job}: {JsonSerializer.Serialize(result)}");

Console.WriteLine("Customer templates");
var customer = new Customer.TemplateClient(host, container);
var created = await customer.Create(new TemplateCreateRequest { UserId = 1, Name = "Scalping", Description = "Short trades", SomeDate = date, Status = TemplateStatus.Good });
Print("Create", created);
Print("Get", await customer.Get(new TemplateByUserRequest { Id = created.Id, UserId = 1 }));
Print("Filter", await customer.Filter(new TemplateFilterByFieldsRequest { UserId = 1, Statuses = [TemplateStatus.Good], From = date.AddDays(-1), To = date.AddDays(1) }));
Print("Search", await customer.Search(new TemplateFilterSearchRequest { UserId = 1, Query = "short" }));
Print("Patch", await customer.Patch(new TemplatePatchRequest { Id = created.Id, UserId = 1, Status = TemplateStatus.Bad }));
// Update returns no result, so the next line reads the template back to show the change.
await customer.Update(new TemplateUpdateRequest { Id = created.Id, UserId = 1, Name = "Swing", Description = "Long trades", SomeDate = date, Status = TemplateStatus.SomeElse });
Print("Update, then Get", await customer.Get(new TemplateByUserRequest { Id = created.Id, UserId = 1 }));

Console.WriteLine("Manager templates");
var manager = new Manager.TemplateClient(host, container);
var managed = await manager.Create(new ManagerRequests.TemplateCreateRequest { ManagerId = 7, UserId = 2, Name = "Grid", Description = "Grid bot", SomeDate = date, Status = TemplateStatus.Good, Rating = 3 });
Print("Create", managed);
Print("Get", await manager.Get(new ManagerRequests.TemplateByIdRequest { Id = managed.Id }));
Print("Filter", await manager.Filter(new ManagerRequests.TemplateFilterByFieldsRequest { Users = [1, 2] }));
Print("Search", await manager.Search(new ManagerRequests.TemplateFilterSearchRequest { Query = "grid" }));
Print("Patch", await manager.Patch(new ManagerRequests.TemplatePatchRequest { ManagerId = 7, Id = managed.Id, Rating = 5 }));
await manager.Update(new ManagerRequests.TemplateUpdateRequest { ManagerId = 7, Id = managed.Id, Name = "Grid v2", Description = "Grid bot", SomeDate = date, Status = TemplateStatus.Good, Rating = 4 });
Print("Update, then Get", await manager.Get(new ManagerRequests.TemplateByIdRequest { Id = managed.Id }));

Console.WriteLine("Inner read of a template");
// Only the Id of the customer's template is given, with no UserId; this read is why the deletes
// come later.
Print("GetSomeSecretData", await new Inner.TemplateClient(host, container).GetSomeSecretData(new ManagerRequests.TemplateByIdRequest { Id = created.Id }));

Console.WriteLine("Version data");
Print("GetVersionData", await new Inner.VersionClient(host, container).GetVersionData());

Console.WriteLine("Klines");
var klines = new Customer.KlinesClient(host, container);
// To is 00:02 UTC on the same day, so only BTCUSDT candles before it are asked for; the next line
// shows the answer for a symbol with no data.
Print("BTCUSDT before 00:02", await klines.GetListAsync(new KlinesRequest { Symbol = "BTCUSDT", To = new DateTime(2026, 12, 1, 0, 2, 0, DateTimeKind.Utc) }));
Print("UNKNOWN", await klines.GetListAsync(new KlinesRequest { Symbol = "UNKNOWN" }));

Console.WriteLine("Request rules");
try
{
    // From lies one day after To, which the request's rules refuse, so the call throws and
    // e.Errors holds the messages instead of a result.
    await customer.Filter(new TemplateFilterByFieldsRequest { UserId = 1, From = date.AddDays(1), To = date });
}
catch (ApiRequestException<TemplateFailCommons> e)
{
    Print("Filter with From later than To is rejected", e.Errors);
}

await customer.Delete(new TemplateByUserRequest { Id = created.Id, UserId = 1 });
await manager.Delete(new ManagerRequests.TemplateByIdRequest { Id = managed.Id });
try
{
    // Both templates were deleted just above, so this Get throws and e.Fail names the failure
    // value.
    await customer.Get(new TemplateByUserRequest { Id = created.Id, UserId = 1 });
}
catch (ApiRequestException<TemplateFailCommons> e)
{
    Print("Delete, then Get fails with", e.Fail.ToString());
}
