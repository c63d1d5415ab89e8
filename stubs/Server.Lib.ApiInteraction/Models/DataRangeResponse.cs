// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Models;

public class DataRangeResponse<T>
{
    /// <summary>
    /// Записи страницы
    /// </summary>
    public List<T> Items { get; set; } = default;

    /// <summary>
    /// Всего записей по запросу
    /// </summary>
    public int TotalCount { get; set; } = default;
}
