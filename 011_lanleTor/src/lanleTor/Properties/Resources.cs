using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace lanleTor.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode]
  internal partial class Resources
  {
    private static object resourceMan;
    private static object resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Resources()
    {
      EnsureRuntimeReady();
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (Resources.resourceMan == null)
          Resources.resourceMan = (object) new ResourceManager("lanleTor.Properties.Resources", ToType(GetTypeHandleFromToken(33554442)).Assembly);
        return (ResourceManager) Resources.resourceMan;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static CultureInfo GetCulture()
    {
      return (CultureInfo) Resources.resourceCulture;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal static void SetCulture(object a)
    {
      Resources.resourceCulture = a;
    }

    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static Resources()
    {
      InitializeStatics();
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void EnsureRuntimeReady()
    {
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
    {
      return typeof(Resources).TypeHandle;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static Type ToType(RuntimeTypeHandle a)
    {
      return Type.GetTypeFromHandle(a);
    }

      [MethodImpl(MethodImplOptions.NoInlining)]      internal static void InitializeStatics()
    {
    }
  }
}
