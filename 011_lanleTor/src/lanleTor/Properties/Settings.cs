using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace lanleTor.Properties
{
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
  internal sealed partial class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance;

          public static Settings Default
    {
          [MethodImpl(MethodImplOptions.NoInlining)]      get
      {
        return Settings.defaultInstance;
      }
    }

          /// <summary>Constructor</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Settings()
    {
      EnsureRuntimeReady();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Settings()
    {
      ThrowUnreachable();
      EnsureRuntimeReady();
      Settings.defaultInstance = (Settings) Synchronized(new Settings());
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void EnsureRuntimeReady()
    {
    }

      [MethodImpl(MethodImplOptions.NoInlining)]      internal static void ThrowUnreachable()
    {
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static object Synchronized(object a)
    {
      return (object) ApplicationSettingsBase.Synchronized((SettingsBase) a);
    }
  }
}
