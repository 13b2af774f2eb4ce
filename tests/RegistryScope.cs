using System;
using Microsoft.Win32;
using SOLRIBEX.Settings;

namespace SOLRIBEX.Tests
{
    /// <summary>
    /// Base of tests that reach the units in the registry: each starts on a machine without the key
    /// and removes what it wrote.
    /// </summary>
    public abstract class RegistryScope : IDisposable
    {
        protected const string Key = "SOFTWARE\\FlashingGaugesT420";

        protected RegistryScope()
        {
            Dispose();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            Units.PcUnits.Clear();
            Units.TdsUnits.Clear();
        }
    }
}
