/*
 * Checks that the From/To date-range validation on both the customer and manager template filter
 * requests rejects a reversed range with one message per property, and accepts an ordered range or
 * a missing bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;
using Customer = Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;
using Manager = Server.Syverex.BinanceBuffer.SDK.Models.Requests.Manager;

namespace Server.Syverex.BinanceBuffer.Tests;

/// <summary>
/// Правила DataCompareAttribute на запросах фильтра клиента и менеджера
/// </summary>
public class DataCompareAttributeTests
{
    /// <summary>
    /// A fixed UTC instant, so Late is exactly one day after it and the order never depends on the
    /// clock.
    /// </summary>
    private static readonly DateTimeOffset Early = new(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
    private static readonly DateTimeOffset Late = Early.AddDays(1);

    private static object[] FilterRequests(DateTimeOffset? from, DateTimeOffset? to) =>
        [new Customer.TemplateFilterByFieldsRequest { From = from, To = to }, new Manager.TemplateFilterByFieldsRequest { From = from, To = to }];

    private static IEnumerable<string> Errors(object request)
    {
        var results = new List<ValidationResult>();
        // With validateAllProperties true, every property attribute is evaluated, not only
        // Required, and failures are collected rather than thrown.
        Validator.TryValidateObject(request, new ValidationContext(request), results, validateAllProperties: true);
        return results.Select(result => result.ErrorMessage);
    }

    /// <summary>
    /// From позже To: отклоняется с ErrorMessage каждого свойства
    /// </summary>
    [Fact]
    public void FromLaterThanTo_IsRejectedWithEachPropertysMessage()
    {
        // Assert.Equal compares the sequences in order, so the From message must come before the
        // To message.
        foreach (var request in FilterRequests(Late, Early))
            Assert.Equal(["From date must be earlier than end date.", "To date must be later than start date."], Errors(request));
    }

    /// <summary>
    /// From раньше To или одно из них не задано: проходит
    /// </summary>
    [Fact]
    public void FromEarlierThanTo_OrEitherMissing_Passes()
    {
        // Six requests: an ordered range, a missing To and a missing From, each for both request
        // kinds.
        foreach (var request in FilterRequests(Early, Late).Concat(FilterRequests(Early, null)).Concat(FilterRequests(null, Late)))
            Assert.Empty(Errors(request));
    }
}
