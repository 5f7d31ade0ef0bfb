namespace NORRANO;

/// <summary>
///     Вспомогательный класс для корректировки баланса белого и нормализации для цветной печати
/// </summary>
public class Low
{
    /// <summary>
    ///     Ставит синий точечный блок в места стыка отсканированного листа. Он как бы ставит границы в местах стыков
    /// </summary>
    public int NormalizationGain { get; set; } = -3;

    /// <summary>
    ///     Корректирует цвет основы изображения
    /// </summary>
    public int WhitebalanceGain { get; set; } = -3;
}
