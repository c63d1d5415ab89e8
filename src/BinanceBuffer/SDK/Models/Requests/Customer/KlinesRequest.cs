using System;
using System.ComponentModel.DataAnnotations;
using Server.Lib.ApiInteraction.Models;

namespace Server.Syverex.BinanceBuffer.SDK.Models.Requests.Customer;

/// <summary>
/// Symbol is required, and To is optional and null when not given. Other members come from
/// DataRangeRequest.
/// </summary>
public class KlinesRequest : DataRangeRequest
{
    /// <summary>
    /// Заполняемое ключевое поле
    /// </summary>
    [Required]
    public string Symbol {get;set;}=default;
    /// <summary>
    /// Заполняемое дополнительное поле
    /// </summary>
    public DateTime? To {get;set;}=default;
}
