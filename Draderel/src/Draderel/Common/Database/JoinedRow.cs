using System.Dynamic;
using System.Reflection;

namespace Draderel.Common.Database
{
    /// <summary>A row of a JoinQuery: converts to its own type, and to a number as its Id (callers take either).</summary>
    public class JoinedRow : DynamicObject
    {
        private readonly object row;

        public JoinedRow(object row)
        {
            this.row = row;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            if (binder.Type.IsInstanceOfType(row))
            {
                result = row;
                return true;
            }
            var id = row.GetType().GetProperty("Id", BindingFlags.Public | BindingFlags.Instance)?.GetValue(row);
            result = TableObject.ChangeType(id, binder.Type);
            return id != null;
        }
    }
}
