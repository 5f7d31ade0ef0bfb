namespace NORRANO;

/// <summary>
///     Вспомогательный класс для корректировки баланса белого и нормализации для цветной печати
/// </summary>
public class Presets
{
    
    /// <summary>
    ///   Настройки баланса белого высокой плотности
    /// </summary>
    public High High { get; set; } = new High();
    
    
    /// <summary>
    ///   Настройки баланса белого низкой  плотности
    /// </summary>
    public Low Low { get; set; } = new Low();
    /// <summary>
    ///   Настройки баланса белого средней плотности
    /// </summary>
    public Middle Middle { get; set; } = new Middle();
}
