/*
 * Shows short tips and modal message boxes for the UI. All tips share one lazily built popup that
 * ignores input. Its TipMessage child gets the text, and the popup is closed and reopened on each
 * call. Its Closed handler sets placement back to Center. Message boxes are MessageWin dialogs
 * owned by the window that GetOwnerWindow resolves from the given element, and they open centered
 * on it.
 */
using lanroNo.TipWin;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace lanroNo
{
  public class Messages
  {
    /// <summary>
    /// The single shared tip popup, built by GetOrCreateTipPopup on first use and replaceable
    /// through SetTipPopup.
    /// </summary>
    private static Popup tipPopup;
    private static MessageWin messageWin;

    public Messages()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Popup GetOrCreateTipPopup()
    {
      if (Messages.tipPopup == null)
      {
        Messages.tipPopup = new Popup
        {
          AllowsTransparency = true,
          ClipToBounds = true,
          IsHitTestVisible = false,
          PopupAnimation = PopupAnimation.Fade,
          Placement = PlacementMode.Center,
          Focusable = false,
          StaysOpen = true,
          Child = new TipMessage()
        };
        // The handler goes through the field rather than this instance, so the reset lands on
        // whichever popup the field holds when this one closes.
        Messages.tipPopup.Closed += (a, e) =>
        {
          Messages.GetOrCreateTipPopup().Placement = PlacementMode.Center;
        };
      }
      return Messages.tipPopup;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTipPopup(Popup value)
    {
      Messages.tipPopup = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ShowTip(string tip, UIElement placementUI)
    {
      Popup popup = Messages.GetOrCreateTipPopup();
      popup.PlacementTarget = placementUI;
      ((TipMessage)popup.Child).ShowToolTip(tip);
      // Setting IsOpen to true on an open popup changes nothing, so closing it first makes it
      // reopen at the new target with the new text.
      if (popup.IsOpen)
      {
        popup.IsOpen = false;
      }
      popup.IsOpen = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ShowTip(string tip, UIElement placementUI, PlacementMode mode)
    {
      Popup popup = Messages.GetOrCreateTipPopup();
      popup.PlacementTarget = placementUI;
      ((TipMessage)popup.Child).ShowToolTip(tip);
      if (popup.IsOpen)
      {
        popup.IsOpen = false;
      }
      // Set after the close above, whose Closed handler resets Placement to Center.
      popup.Placement = mode;
      popup.IsOpen = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ShowSendErrorBox(UIElement ui, string tip, string title, MessageBoxButton button, MessageBoxImage image)
    {
      // A non-null field means ShowDialog below is still running for an earlier call, so the open
      // window is updated in place instead of stacking a second dialog.
      if (Messages.messageWin != null)
      {
        Messages.messageWin.ShowTip(tip, title, button, image);
        return;
      }
      Messages.messageWin = new MessageWin();
      Messages.messageWin.Owner = Messages.GetOwnerWindow(ui);
      Messages.messageWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      Messages.messageWin.ShowTip(tip, title, button, image);
      Messages.messageWin.ShowDialog();
      // The field is cleared once the dialog closes, so the next call builds a fresh window.
      Messages.messageWin = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MessageBoxResult ShowBox(UIElement ui, string tip)
    {
      MessageWin messageWin = new MessageWin();
      messageWin.Owner = Messages.GetOwnerWindow(ui);
      messageWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      messageWin.ShowTip(tip, "ℋⅈℊᎥ-Ḟⅈᶇᶒ", MessageBoxButton.OK, MessageBoxImage.Asterisk);
      messageWin.ShowDialog();
      // This is read after ShowDialog returns, so it holds whatever the window stored in
      // backResult before closing.
      return messageWin.backResult;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MessageBoxResult ShowBox(UIElement ui, string tip, string title, MessageBoxButton button, MessageBoxImage image)
    {
      MessageWin messageWin = new MessageWin();
      messageWin.Owner = Messages.GetOwnerWindow(ui);
      messageWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      messageWin.ShowTip(tip, title, button, image);
      messageWin.ShowDialog();
      return messageWin.backResult;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Window GetOwnerWindow(object value)
    {
      Window window = null;
      if (value == null)
      {
        window = Application.Current.MainWindow;
      }
      else if (value is Window)
      {
        window = value as Window;
      }
      else
      {
        // Any other value must be a DependencyObject, or the cast throws; GetWindow then finds the
        // window hosting it.
        window = Window.GetWindow((DependencyObject)value);
      }
      // An element that is not in a loaded window falls back to the main window.
      if (window == null || !window.IsLoaded)
      {
        window = Application.Current.MainWindow;
      }
      // A minimized owner is restored so that a dialog centered on it can be seen.
      if (window.WindowState == WindowState.Minimized)
      {
        window.WindowState = WindowState.Normal;
      }
      return window;
    }
  }
}
