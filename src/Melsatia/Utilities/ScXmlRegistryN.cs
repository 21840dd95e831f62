/*
 * Static setters forward key and value writes to one subclass instance registered through
 * SetInstance; calling SetInt64 or SetString before registration throws NullReferenceException.
 */
using System;

namespace Melsatia.Utilities
{
    public abstract partial class ScXmlRegistryN
    {
        abstract protected void fSetInt64(string KeyName, long KeyValue);
        abstract protected void fSetString(string KeyName, string KeyValue);

        public ScXmlRegistryN() { }
        static ScXmlRegistryN m_ScXmlRegistry = null;

        /// <summary>
        /// Replaces any earlier instance, so the last registration wins.
        /// </summary>
        public static void SetInstance(ScXmlRegistryN RegistryInstance)
        {
            m_ScXmlRegistry = RegistryInstance;
        }
        public static void SetInt64(string KeyName, long KeyValue)
        {
            m_ScXmlRegistry.fSetInt64(KeyName, KeyValue);
        }
        public static void SetString(string KeyName, string KeyValue)
        {
            m_ScXmlRegistry.fSetString(KeyName, KeyValue);
        }

        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }

        private void Cleanup()
        {
        }
    }
}
