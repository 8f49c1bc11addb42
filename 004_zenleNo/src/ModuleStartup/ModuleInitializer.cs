namespace ModuleStartup
{
    internal partial class ModuleInitializer
    {
        /// <summary>
        /// Set by no line shown here; the static constructor's call is what actually guards
        /// registration.
        /// </summary>
        private static bool isInitialized;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Touch()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
            FCceEUkjWpyIyWtpZPn(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
            // Registering here means touching this type hooks resource resolution before any other
            // member runs.
            ModuleInitializer.EnsureResourceResolver();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureResourceResolver()
        {
            EmbeddedResources.EmbeddedResourceResolver.Register();
        }
    }
}
