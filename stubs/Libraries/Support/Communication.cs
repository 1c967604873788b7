// Stand-in for the host framework's Communication library: the module and function contracts,
// the shared formatting helpers and the in-memory search used by the screens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Communication.Module
{
    public interface IModule
    {
        string ModuleName { get; }
    }
}

namespace Communication.Function
{
    public interface IFunction
    {
        string FunctionName { get; }
    }
}

namespace Communication.Commons.Defines
{
    public static class FunctionCommon
    {
        /// <summary>An id as the screens show it: six digits, zero-padded, that parse back to the id.</summary>
        public static string IntIdToString(int id)
        {
            return id.ToString("D6");
        }

        /// <summary>A money amount rounded to whole units, thousands grouped with ".", e.g. 1.250.000.</summary>
        public static void ModifyNumber(string number, out string formatted)
        {
            decimal value;
            if (!decimal.TryParse(number, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                decimal.TryParse(number, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            NumberFormatInfo format = new NumberFormatInfo { NumberGroupSeparator = ".", NumberDecimalDigits = 0 };
            formatted = Math.Round(value).ToString("N0", format);
        }

        public static string DateTimeToString(DateTime date)
        {
            return date.ToString("dd/MM/yyyy");
        }
    }
}

namespace Communication.Supports
{
    public class DataSearch<T>
    {
        /// <summary>The items whose named property contains the text, ignoring case; blank text keeps all.</summary>
        public IList<T> Search(IList<T> list, string propertyName, string text)
        {
            if (string.IsNullOrEmpty(text))
                return new List<T>(list);
            var property = typeof(T).GetProperty(propertyName);
            return list.Where(item =>
            {
                object value = property.GetValue(item, null);
                return value != null && value.ToString().IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }).ToList();
        }
    }
}
