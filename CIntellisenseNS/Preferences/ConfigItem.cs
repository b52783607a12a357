/*
 * Holds one string key-value setting plus enabled and modified flags.
 */
namespace Preferences
{
    internal struct ConfigItem
    {
        public string Key;
        public string Value;
        public bool IsEnabled;
        public bool IsModified;
    }
}
