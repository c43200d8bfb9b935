/*
 * Pairs a table name with an optional field name and turns the pair into display text.
 */
namespace CyviNix.SyveVio
{
    internal class CustomComboBoxItem
    {
        public string Table;
        public string Field;

        public CustomComboBoxItem(string table)
        {
            Table = table;
            Field = null;
        }

        public CustomComboBoxItem(string table, string field)
        {
            Table = table;
            Field = field;
        }

        public override string ToString()
        {
            // A "*" table, or a null or empty field, shows the table alone; table "A" with field
            // "B" shows "A.B".
            if (Table != "*" && !string.IsNullOrEmpty(Field))
                return Table + "." + Field;

            return Table;
        }
    }
}
