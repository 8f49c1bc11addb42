/*
 * Declares a contract whose one member takes a solid brush and returns one.
 */
namespace lanroNo
{
	public interface IControls
	{
		System.Windows.Media.SolidColorBrush BackColorDialog(System.Windows.Media.SolidColorBrush customColor);
	}
}
