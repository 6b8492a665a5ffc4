using System.Collections.Generic;

namespace Cylaza.Mediware.CAS.Domain
{
    public class Criteria
    {
        List<string> _conditions = new List<string>();
        internal List<object> Values = new List<object>();

        public void Clear()
        {
            _conditions.Clear();
            Values.Clear();
        }

        public void Add(string field, string op, string value, string extra)
        {
            _conditions.Add(field + " " + op + " @p" + Values.Count);
            Values.Add(value);
        }

        internal string Where()
        {
            if (_conditions.Count == 0)
                return "";
            return " WHERE " + string.Join(" AND ", _conditions);
        }
    }
}
