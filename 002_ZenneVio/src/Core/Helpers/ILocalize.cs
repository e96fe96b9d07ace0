/*
 * Contract to read the current culture and to set a new locale.
 */
using System.Globalization;

namespace ZenneVio.Core.Helpers
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
