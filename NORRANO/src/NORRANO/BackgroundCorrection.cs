namespace NORRANO
{
    /// <summary>
    /// Вспомогательный класс для коррекции баланса белого и нормализации 
    /// </summary>
    public class BackgroundCorrection

    {
        /// <summary>
        ///     Коррекция баланса белого отключена или включена
        /// </summary>
        public bool Enabled { get; set; } = false;

        /// <summary>
        ///  Режим использования коррекции 
        /// </summary>
        public int Mode { get; set; } = 0;

        /// <summary>
        /// Пресет или предустановленные настройки коррекции 
        /// </summary>
        public string Preset { get; set; } = "Middle";

        /// <summary>
        /// Настройки для Баланса белого
        /// </summary>
        public Presets Presets { get; set; } = new Presets();
        /// <summary>
        /// Обрабатывать ли предпросмотр скана коррекцией Баланса белого
        /// </summary>
        public bool ProcessPreview { get; set; } = false;
        
        
    }
}
