/*
 * Implements IControls by opening a ColorPicker seeded with the given brush and returning the
 * brush it picks.
 */
using ColorDialogs;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace lanroNo
{
  public class ControlsMeth : IControls
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SolidColorBrush BackColorDialog(SolidColorBrush customColor)
    {
      return new ColorPicker().PickColor(customColor);
    }
  }
}
