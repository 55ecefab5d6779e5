/*
 * Helpers that turn object lists into a DataTable and normalise strings. ConvertToDataTable reads
 * public properties by reflection and lets ColumnVisibleAttribute hide columns. The string helpers
 * turn null into empty and cut text to a maximum length.
 */
namespace ZALTALIO.DataAccess
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    public class DataUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ConvertToDataTable<T>(IList<T> list)
        {
            List<string> displayedNames = new List<string>();
            DataTable table = new DataTable();
            // An empty list gives a table with no columns and no rows; a null list throws here.
            if (list.Count > 0)
            {
                // Columns come from the runtime type of the first element, and every element is
                // read with that type's properties, so all elements need to share it.
                PropertyInfo[] properties = list[0].GetType().GetProperties();
                foreach (PropertyInfo info in properties)
                {
                    // A property without the attribute is always shown; with it, only when
                    // IsDisplay is true. For example, Id (no attribute), Note (IsDisplay false)
                    // and Name (IsDisplay true) give the columns Id and Name.
                    if (info.IsDefined(typeof(ColumnVisibleAttribute), false))
                    {
                        ColumnVisibleAttribute attribute = info.GetCustomAttributes(typeof(ColumnVisibleAttribute), false)[0] as ColumnVisibleAttribute;
                        if (attribute.IsDisplay)
                        {
                            displayedNames.Add(info.Name);
                            // Columns are added by name only, so they get the default string type.
                            table.Columns.Add(info.Name);
                        }
                    }
                    else
                    {
                        table.Columns.Add(info.Name);
                    }
                }
                for (int index = 0; index < list.Count; index++)
                {
                    ArrayList rowValues = new ArrayList();
                    // Walks the same property array with the same filter, so each row's values
                    // line up with the columns added above.
                    foreach (PropertyInfo info in properties)
                    {
                        if (!info.IsDefined(typeof(ColumnVisibleAttribute), false))
                        {
                            rowValues.Add(info.GetValue(list[index], null));
                        }
                        else if (displayedNames.Contains(info.Name))
                        {
                            rowValues.Add(info.GetValue(list[index], null));
                        }
                    }
                    // Passing true accepts the loaded row, so it ends up Unchanged rather than
                    // Added.
                    table.LoadDataRow(rowValues.ToArray(), true);
                }
            }
            return table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EnsureNotNull(string text)
        {
            if (text == null)
            {
                text = string.Empty;
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EnsureLength(string text, int length)
        {
            if (text == null)
            {
                text = string.Empty;
            }
            // For example, "abcdef" with length 4 gives "abcd". A negative length makes Substring
            // throw.
            if (text.Length > length)
            {
                text = text.Substring(0, length);
            }
            return text;
        }
    }
}
