// Заглушка сервиса BinanceBuffer: хранилище шаблонов в памяти вместо репозитория сервиса.
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Syverex.BinanceBuffer.SDK.Models.Responses;

namespace Services.BinanceBuffer;

public class TemplateStore
{
    private readonly List<TemplateResponse> _templates = [];
    private readonly object _lock = new();
    private int _lastId;

    /// <summary>
    /// Шаблон по Id; при указанном userId - только шаблон этого пользователя
    /// </summary>
    public TemplateResponse? Find(int id, int? userId = null)
    {
        lock (_lock) return _templates.Find(t => t.Id == id && (userId == null || t.UserId == userId));
    }

    /// <summary>
    /// Добавление шаблона; null, если у пользователя уже есть шаблон с таким именем
    /// </summary>
    public TemplateCreateResponse? Add(TemplateResponse template)
    {
        lock (_lock)
        {
            if (_templates.Exists(t => t.UserId == template.UserId && t.Name == template.Name)) return null;
            template.Id = ++_lastId;
            _templates.Add(template);
            return new TemplateCreateResponse { Id = template.Id };
        }
    }

    /// <summary>
    /// Изменение найденного шаблона; null, если шаблона нет
    /// </summary>
    public TemplateResponse? Change(int id, int? userId, Action<TemplateResponse> change)
    {
        lock (_lock)
        {
            var template = Find(id, userId);
            if (template != null) change(template);
            return template;
        }
    }

    /// <summary>
    /// Удаление шаблона; null, если шаблона нет
    /// </summary>
    public TemplateResponse? Remove(int id, int? userId)
    {
        lock (_lock)
        {
            var template = Find(id, userId);
            _templates.Remove(template);
            return template;
        }
    }

    /// <summary>
    /// Шаблоны по условию, в порядке Id
    /// </summary>
    public List<TemplateResponse> Select(Func<TemplateResponse, bool> where)
    {
        lock (_lock) return _templates.Where(where).ToList();
    }
}
