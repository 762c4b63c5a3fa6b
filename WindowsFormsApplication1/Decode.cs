namespace WindowsFormsApplication1
{
    /// <summary>
    /// Lookup of the program's hidden strings. No decoder is written here: the key is handed back
    /// as it is; after connecting, the title is set from the device anyway.
    /// </summary>
    public static class Decode
    {
        public static string getString(string schluessel)
        {
            return schluessel;
        }
    }
}
