namespace CyviNix.SyveVio.Web.Server.Models
{
    /// <summary>
    /// Контейнер данных описывающих размер источника запроса на диаграмме
    /// </summary>
    public class DataSourceLayoutDto
    {
        /// <summary>
        /// Наименование источника запроса
        /// </summary>
        public string Caption;

        /// <summary>
        /// Значение координаты X описывающей левую границу положения на диаграмме
        /// </summary>
        public int? X;
        /// <summary>
        /// Значение координаты Y описывающей верхнюю границу положения на диаграмме
        /// </summary>
        public int? Y;
        /// <summary>
        /// Ширина компонента
        /// </summary>
        public int? Width;
        /// <summary>
        /// Высота компонента
        /// </summary>
        public int? Height;
    }
}
