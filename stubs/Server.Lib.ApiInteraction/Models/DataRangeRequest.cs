// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
namespace Server.Lib.ApiInteraction.Models;

public class DataRangeRequest
{
    /// <summary>
    /// Сколько записей пропустить
    /// </summary>
    public int Skip { get; set; } = default;

    /// <summary>
    /// Сколько записей взять (по умолчанию 20)
    /// </summary>
    public int Take { get; set; } = 20;
}
