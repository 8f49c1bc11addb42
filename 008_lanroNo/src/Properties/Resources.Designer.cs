using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace lanroNo.Properties
{
  [DebuggerNonUserCode]
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  internal class Resources
  {
    private static System.Resources.ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static System.Resources.ResourceManager ResourceManager
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        if (Resources.resourceMan == null)
        {
          Resources.resourceMan = new System.Resources.ResourceManager("lanroNo.Properties.Resources", typeof(Resources).Assembly);
        }
        return Resources.resourceMan;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static CultureInfo GetCulture()
    {
      return Resources.resourceCulture;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCulture(CultureInfo value)
    {
      Resources.resourceCulture = value;
    }
  }
}
