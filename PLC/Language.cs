namespace MultiLanguage
{
    public static class Language
    {
        /// <summary>
        /// The English text when the UI culture is English (the same test PLC's constructor makes),
        /// else the Chinese.
        /// </summary>
        public static string GetString(string chinese, string english)
        {
            return System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en" ? english : chinese;
        }
    }
}
