namespace CyviNix.SyveVio.Web.Server.Models
{
    /// <summary>
    /// Контейнер опции содержащей элемент данных для отображения
    /// </summary>
    public class SelectOptionDto
    {
        /// <summary>
        /// Строка с данными
        /// </summary>
        public string Value;

        /// <summary>
        /// Описание для строки
        /// </summary>
        public string Text;

        /// <summary>
        /// Выбран ли данный пункт
        /// </summary>
        public bool? IsSelected;

        public SelectOptionDto() : base()
        {
        }

        /// <summary>
        /// Value mirrors the text and the option starts unselected. The parameterless constructor
        /// instead leaves IsSelected null.
        /// </summary>
        public SelectOptionDto(string text) : base()
        {
            this.Text = text;
            this.Value = text;
            this.IsSelected = false;
        }
    }
}
