using System.CodeDom.Compiler;
using System.Configuration;
using EmbeddedResources;
using Bootstrap2;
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
      EHswq4fOilFP4Hhtx1s(this);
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
      ProgramBootstrapper.NoOperation();
    }

      [MethodImpl(MethodImplOptions.NoInlining)]      internal static void ThrowUnreachable()
    {
      EmbeddedResourceResolver.EnsureHandlerRegistered();
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static object Synchronized(object a)
    {
      return (object) ApplicationSettingsBase.Synchronized((SettingsBase) a);
    }
  }
}
