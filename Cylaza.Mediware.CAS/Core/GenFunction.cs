using System;
using System.Globalization;

namespace Cylaza.Mediware.CAS.Core
{
    public class GenFunction
    {
        public string GetDateString(DateTime date, string format)
        {
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
