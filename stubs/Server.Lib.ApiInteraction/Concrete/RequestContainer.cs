// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
using System.Collections.Generic;
using Server.Lib.ApiInteraction.Abstract;

namespace Server.Lib.ApiInteraction.Concrete;

public class RequestContainer : IRequestContainer
{
    /// <summary>
    /// Заголовки, отправляемые с каждым запросом
    /// </summary>
    public IDictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();
}
