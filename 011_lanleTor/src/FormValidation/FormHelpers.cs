/*
 * Validates form input and builds a digit captcha for a WPF form. IsValidEmail and IsValidPassword
 * run length and pattern checks in order and return false at the first one that fails.
 * CreateCaptchaPanel returns a horizontal panel of four rotated digits and hands back the same
 * digits as a string through its out parameter, so a caller can compare typed input with it. Most
 * of the work goes through small static helpers that each cast an object argument and do one call
 * or property access. Passing a non-string or the wrong control type therefore throws
 * InvalidCastException instead of returning false.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using Resources2;
using Bootstrap2;
using EmbeddedResources;

namespace        FormValidation
{
  internal partial class FormHelpers
    {
          /// <summary>
          /// Returns true only when the input is non-empty, at most 30 characters long, matches the
          /// pattern taken from the string table, contains exactly one '@', and has at least five
          /// characters before it. For example, a 31-character input fails the length test before
          /// the pattern is tried. An input like "abcd@host" fails the last test if it gets that
          /// far, because "abcd" has only four characters.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]      internal static bool IsValidEmail(object a)
                                                {
      if (IsNullOrEmptyString(a))
      {
        return false;
      }
      Regex b = new Regex(StringTable.ToQBKdGTIo(186));
      if (GetLength(a) > 30)
      {
        return false;
      }
      if (!IsSuccess(MatchPattern(b, a)))
      {
        return false;
      }
      // Splitting on '@' gives one more part than there are '@' characters, so two parts means
      // exactly one '@'; "a@b@c" gives three parts and is rejected.
      string[] c = (string[])SplitString(a, new char[1] { '@' });
      if (c.Length != 2)
      {
        return false;
      }
      if (GetLength(c[0]) < 5)
      {
        return false;
      }
      return true;
    }

      /// <summary>
      /// Accepts lengths from 6 through 16 inclusive: 5 characters fail the first length test, 16
      /// characters pass, and 17 characters fail the final comparison.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]      internal static bool IsValidPassword(object a)
                                                {
                                                    if (IsNullOrEmptyString(a))
                                                    {
                                                        return false;
                                                    }
                                                    if (GetLength(a) < 6)
                                                    {
                                                        return false;
                                                    }
                                                    return GetLength(a) <= 16;
                                                }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static StackPanel CreateCaptchaPanel(out string a)
                                                {
                                                    // Starts as null so the first concatenation gives
                                                    // just the first digit, because C# string
                                                    // concatenation treats null as empty.
                                                    a = null;
                                                    Random random = new Random();
                                                    StackPanel c = new StackPanel();
                                                    SetMargin(c, new Thickness(10.0, 0.0, 0.0, 0.0));
                                                    SetOrientation(c, System.Windows.Controls.Orientation.Horizontal);
                                                    // Four passes give a four-character code in a and
                                                    // four TextBlocks in the panel, in the same
                                                    // left-to-right order.
                                                    for (int i = 0; i < 4; i++)
                                                    {
                                                        TextBlock o = new TextBlock();
                                                        SetForeground(o, new SolidColorBrush(GetBlackColor()));
                                                        SetFontFamily(o, new FontFamily(StringTable.ToQBKdGTIo(264)));
                                                        SetFontSize(o, 16.0);
                                                        SetWidth(o, 16.0);
                                                        // Random.Next excludes its upper bound, so each
                                                        // digit here is 0 through 8, and each angle set
                                                        // below is -30 through 29 degrees.
                                                        int digit = NextRandom(random, 0, 9);
                                                        string b = digit.ToString();
                                                        a = (string)ConcatStrings(a, b);
                                                        SetText(o, b);
                                                        // Putting the origin at the centre makes the
                                                        // rotation turn each digit about its own middle
                                                        // instead of swinging it around its top-left corner.
                                                        SetRenderTransformOrigin(o, new System.Windows.Point(0.5, 0.5));
                                                        RotateTransform x = new RotateTransform();
                                                        SetAngle(x, NextRandom(random, -30, 30));
                                                        SetRenderTransform(o, x);
                                                        AddChild(GetChildren(c), o);
                                                    }
                                                    return c;
                                                }

          /// <summary>Constructor</summary>

      [MethodImpl(MethodImplOptions.NoInlining)]public FormHelpers()
    {
      InitializeComponent();
      sgF9gcflvAXva7fGCoy(this);
    }
      [MethodImpl(MethodImplOptions.NoInlining)]      static FormHelpers()
    {
      // Runs once, before the first static member or instance of the class is used.
      InitializeStatics();
    }
      [MethodImpl(MethodImplOptions.NoInlining)]      internal static bool IsNullOrEmptyString(object a)
    {
      // The cast lets null through, so null and "" both count as empty; any argument that is not a
      // string throws.
      return string.IsNullOrEmpty((string) a);
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static int GetLength(object a)
    {
      return ((string) a).Length;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static object MatchPattern(object a, object b)
    {
      return (object) ((Regex) a).Match((string) b);
    }

          /// <summary>
          /// Match derives from Group, so the object returned by MatchPattern can be read through
          /// this cast.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]      internal static bool IsSuccess(object a)
    {
      return ((System.Text.RegularExpressions.Group) a).Success;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static object SplitString(object a, object b)
    {
      return (object) ((string) a).Split((char[]) b);
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetMargin(object a, Thickness b)
    {
      ((FrameworkElement) a).Margin = b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetOrientation(object a, System.Windows.Controls.Orientation b)
    {
      ((StackPanel) a).Orientation = b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static Color GetBlackColor()
    {
      return Colors.Black;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetForeground(object a, object b)
    {
      ((TextBlock) a).Foreground = (System.Windows.Media.Brush) b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetFontFamily(object a, object b)
    {
      ((TextBlock) a).FontFamily = (FontFamily) b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetFontSize(object a, double b)
    {
      ((TextBlock) a).FontSize = b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetWidth(object a, double b)
    {
      ((FrameworkElement) a).Width = b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static int NextRandom(object a, int b, int c)
    {
      return ((Random) a).Next(b, c);
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static object ConcatStrings(object a, object b)
    {
      return (object) ((string) a + (string) b);
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetText(object a, object b)
    {
      ((TextBlock) a).Text = (string) b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetRenderTransformOrigin(object a, System.Windows.Point b)
    {
      ((UIElement) a).RenderTransformOrigin = b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetAngle(object a, double b)
    {
      ((System.Windows.Media.RotateTransform) a).Angle = b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void SetRenderTransform(object a, object b)
    {
      ((UIElement) a).RenderTransform = (System.Windows.Media.Transform) b;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static object GetChildren(object a)
    {
      return (object) ((System.Windows.Controls.Panel) a).Children;
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static int AddChild(object a, object b)
    {
      // Returns the index where the child was inserted; the captcha builder ignores it.
      return ((UIElementCollection) a).Add((UIElement) b);
    }

          [MethodImpl(MethodImplOptions.NoInlining)]      internal static void InitializeComponent()
    {
      ProgramBootstrapper.NoOperation();
    }

      [MethodImpl(MethodImplOptions.NoInlining)]      internal static void InitializeStatics()
    {
      EmbeddedResourceResolver.EnsureHandlerRegistered();
    }
  }
}
