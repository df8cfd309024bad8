using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// The settings screens show the columns of their table row (the public fields of its table
    /// class) as "Setting | Value" rows of a grid, and write the edited values back into the
    /// fields before the row is saved. Keys and pictures are not shown.
    /// </summary>
    class clsSettingGrid
    {
        internal static void fill(DataGridView grid, object row, ICollection<string> fields)
        {
            grid.Rows.Clear();
            foreach (string name in fields)
            {
                FieldInfo field = row.GetType().GetField(name);
                object value = field.GetValue(row);
                if (field.FieldType == typeof(bool))
                    grid.Rows.Add(name, (bool)value ? "Y" : "N");
                else
                    grid.Rows.Add(name, value == null ? "" : Convert.ToString(value));
            }
        }

        internal static void read(DataGridView grid, object row)
        {
            grid.EndEdit();
            foreach (DataGridViewRow gRow in grid.Rows)
            {
                FieldInfo field = row.GetType().GetField(gRow.Cells[0].Value.ToString());
                string text = Convert.ToString(gRow.Cells[1].Value).Trim();
                Type type = Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType;
                if (type == typeof(bool))
                    field.SetValue(row, text.ToUpper() == "Y");
                else if (type == typeof(string))
                    field.SetValue(row, text);
                else if (text == "")
                    field.SetValue(row, field.FieldType == type ? Activator.CreateInstance(type) : null);
                else
                    field.SetValue(row, Convert.ChangeType(text, type));
            }
        }
    }
}
