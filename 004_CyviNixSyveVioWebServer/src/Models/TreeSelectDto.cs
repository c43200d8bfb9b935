using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.Web.Server.Models
{
    /// <summary>
    /// Контейнер для выбора данных
    /// </summary>
    public class TreeSelectDto
    {
        /// <summary>
        /// Выбранное значение
        /// </summary>
        public string SelectedValue;
        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public Guid? Guid;
        /// <summary>
        /// Название формы выбора
        /// </summary>
        public string Label;
        /// <summary>
        /// Тип формы выбора
        /// </summary>
        public TreeSelectTypeDto? Type;
        /// <summary>
        /// Список вариантов выбора
        /// </summary>
        public List<SelectOptionDto> Options = new List<SelectOptionDto>();
        public bool IsChanged;


        public TreeSelectDto() : base()
        {
            this.Guid = new Guid();

        }

        /// <summary>
        /// Выбор опции
        /// </summary>
        /// <returns>Объект выбранной опции</returns>
        public SelectOptionDto GetSelectedOption()
        {
            //Найти выбранную опцию в списке всех доступных пунктов
            var result = this.Options.Find(o =>
            o.IsSelected.GetValueOrDefault() && o.IsSelected.HasValue);

            // Returns the first option whose IsSelected is true. Options that are false or null
            // are skipped, and null is returned when none match.
            return result;
        }

        /// <summary>
        /// Получение одного текстового значения из выбранной опции
        /// </summary>
        /// <returns></returns>
        public string GetSelectedValue()
        {
            var options = this.GetSelectedOption();

            // With no selected option, the result is an empty string rather than null.
            if (options == null)
            {
                return string.Empty;
            }

            return options.Value;
        }

        /// <summary>
        /// Values and selectedValues must not be null. Each value becomes an option whose text
        /// equals its value. The first selected value that matches an option, ignoring case,
        /// selects that option.
        /// </summary>
        public TreeSelectDto(TreeSelectTypeDto type, string caption, List<string> values, List<string> selectedValues) : base()
        {
            this.Type = type as TreeSelectTypeDto?;
            this.Label = caption;

            foreach (var s in values)
            {
                this.Options.Add(new SelectOptionDto() { Text = s, Value = s, IsSelected = false });
            }

            // At most one option is selected, because the loop returns at the first match. Later
            // selected values are ignored, and among duplicate values only the first option is
            // marked.
            foreach (var selectedValue in selectedValues)
            {
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    var option = this.Options.Find(o => string.Compare(o.Value, selectedValue, StringComparison.OrdinalIgnoreCase) == 0);
                    if (option != null)
                    {
                        option.IsSelected = true;
                        this.SelectedValue = option.Value;
                        return;
                    }
                }
            }

            // Without a match, the first option is selected. An empty values list leaves nothing
            // selected and SelectedValue null.
            if (this.Options.Count > 0)
            {
                this.Options[0].IsSelected = true;
                this.SelectedValue = this.Options[0].Value;
            }
        }
    }
}
