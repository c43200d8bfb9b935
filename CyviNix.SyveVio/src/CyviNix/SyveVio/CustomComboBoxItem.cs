/*
 * Combo box item naming a table or a table field. ToString gives Orders.Id for table Orders and
 * field Id, and gives only the table when the table is * or the field is empty.
 */
namespace CyviNix.SyveVio
{
  public class CustomComboBoxItem
  {
    public string Table;
    public string Field;

    public CustomComboBoxItem(string table)
    {
      this.Table = table;
      this.Field = null;
    }

    public CustomComboBoxItem(string table, string field)
    {
      this.Table = table;
      this.Field = field;
    }

    public override string ToString()
    {
      if (this.Table != "*" && !string.IsNullOrEmpty(this.Field))
      {
        return this.Table + "." + this.Field;
      }
      return this.Table;
    }
  }
}
