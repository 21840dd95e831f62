namespace Melsatia.Utilities.SafeCADGraphicComponentsW
{
    public static class Globals
    {
        /// <summary>
        /// Copies a zero-terminated native wide string into a string; a null pointer gives null.
        /// </summary>
        public static unsafe string WcharToString(char* wideString)
        {
            return wideString == null ? null : new string(wideString);
        }
    }
}
