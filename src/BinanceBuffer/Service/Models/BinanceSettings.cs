namespace Server.Syverex.BinanceBuffer.Service.Models;

/// <summary>
/// Strings and QuoteAssets stay null and ints stay 0 when absent from configuration, so a
/// MarketsPerThread or RecordsInMessage of 0 is what an omitted setting looks like.
/// RecordsInMessage is the one field not in GetVersionResponse.
/// </summary>
public class BinanceSettings {
    /// <summary>
    /// Идентификатор процесса/сервиса с нотификациями
    /// </summary>
    public int InstanceId {get;set;}=default;
    /// <summary>
    /// Строка подключения к websocket Binance 
    /// </summary>
    public string BinanceConnectionString {get;set;}=default;
    /// <summary>
    /// Список котируемых валют
    /// </summary>
    public string[] QuoteAssets {get;set;}=default;
    /// <summary>
    /// Число рынков на поток
    /// </summary>
    public int MarketsPerThread {get;set;}=default;
    /// <summary>
    /// Префикс для топиков шины
    /// </summary>
    public string TopicPrefix {get;set;}=default;
    /// <summary>
    /// Таймаут ожидания новых событий
    /// </summary>
    public int EventGetTimeOut {get;set;}=default;
    /// <summary>
    /// Период выгрузки статистики потоков в лог
    /// </summary>
    public int ThreadStateLogPeriod {get;set;}=default;
    /// <summary>
    /// Период синхронизации рынков, формат крона
    /// </summary>
    public string MarketSyncPeriod {get;set;}=default;
    /// <summary>
    /// Число записей батч события через шину 
    /// </summary>
    public int RecordsInMessage {get;set;}=default;
}
