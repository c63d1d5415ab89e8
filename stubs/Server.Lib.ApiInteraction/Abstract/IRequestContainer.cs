// Заглушка библиотеки производителя Server.Lib.ApiInteraction (её не раздаёт ни один реестр): только то, что вызывает SDK.
using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Abstract;

public interface IRequestContainer
{
    /// <summary>
    /// Заголовки, отправляемые с каждым запросом
    /// </summary>
    IDictionary<string, string> Headers { get; }
}
