using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Services.BinanceBuffer;
using Xunit;

namespace Server.Syverex.BinanceBuffer.Tests;

/// <summary>
/// Заглушка сервиса BinanceBuffer, запущенная тестами на свободном порту loopback
/// </summary>
public class ServiceFixture : IAsyncLifetime
{
    /// <summary>
    /// Запущенный сервис
    /// </summary>
    public WebApplication App { get; private set; }

    /// <summary>
    /// Хост запущенного сервиса
    /// </summary>
    public string Host => App.Urls.First();

    /// <summary>
    /// Запуск сервиса на свободном порту 127.0.0.1
    /// </summary>
    public async Task InitializeAsync()
    {
        // Port 0 lets the OS pick a free port. The bound address appears in App.Urls only after
        // StartAsync, so Host is valid only after initialization.
        App = Program.Build(["--urls", "http://127.0.0.1:0"]);
        await App.StartAsync();
    }

    /// <summary>
    /// Остановка сервиса
    /// </summary>
    public async Task DisposeAsync() => await App.DisposeAsync();
}
