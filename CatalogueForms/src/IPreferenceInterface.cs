/*
 * Reads and writes string preferences by key; reading takes a fallback default.
 */
namespace CatalogueForms
{
    public interface IPreferenceInterface
    {
        string GetPreferenceString(string key, string defaultValue);

        void SetPreferenceString(string key, string value);
    }
}
