using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    /// <summary>
    /// One step of a script: the step name, as ExecProgram.ExecItem switches on it, and its
    /// value text.
    /// </summary>
    public class ExecItem
    {
        public string Name;
        public string Value;
    }

    /// <summary>
    /// A named list of steps, run in order by ExecProgram.Exec.
    /// </summary>
    public class ExecItems
    {
        public string Name;
        public List<ExecItem> items = new List<ExecItem>();

        /// <summary>
        /// The step name is lower-cased and trimmed, as AddBasic does with item names; the value
        /// is kept as written.
        /// </summary>
        public void AddNew(string name, string value)
        {
            ExecItem item = new ExecItem();
            item.Name = Strings.LCase(Functions.Trimall(name));
            item.Value = value;
            items.Add(item);
        }
    }
}
