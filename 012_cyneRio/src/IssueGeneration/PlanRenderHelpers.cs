/*
 * Static helpers that enumerate fixed-size combinations of integers, advance issue strings to
 * produce runs of upcoming codes, and draw text into bitmaps. GenerateCodes calls GetNextIssue
 * repeatedly and feeds each full result back in. GetNextIssue asks GetGameTypeText for a per-game
 * numeric limit, and the limit's digit count sets the width of the trailing counter.
 * WrapTextToWidth relies on MeasureText, which measures in points with a 12-point font named by a
 * resource string. RenderPlanImage reads its font size, colours and width limit from the current
 * plan's SendPlanBetSetUp object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;

using System.Windows.Media.Imaging;

using System.Windows;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Media;

using Point = System.Windows.Point;
using Brush = System.Windows.Media.Brush;
using FontFamily = System.Windows.Media.FontFamily;
using zalvaVia;
using zenleNo.Enums;
using Resources;

using Font = System.Drawing.Font;

namespace IssueGeneration
{
	internal class PlanRenderHelpers
	{
		/// <summary>
		/// Returns every size-element combination of items, in lexicographic order of positions,
		/// copying the chosen values into a fresh array each time. For four items and size 2 the
		/// index sets are {0,1},{0,2},{0,3},{1,2},{1,3},{2,3}, six arrays in all. A size of zero
		/// fails on indices[-1], and a size larger than items.Count fails when reading past the end
		/// of items.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static List<int[]> GenerateCombinations(
			List<int> items, int size)
		{

			var combinations = new List<int[]>();
			int itemCount = items.Count;
			// indices holds the positions of the current combination, always strictly increasing,
			// starting at 0,1,...,size-1.
			int[] indices = new int[size];
			int last = size - 1;

			for ( int index = 0; index < size; index++ )
				indices[ index ] = index;

			while ( true )
			{
				int[] combination = new int[size];

				for ( int k = 0; k < combination.Length; k++ )
					combination[ k ] = items[ indices[ k ] ];

				combinations.Add( combination );

				if ( indices[ last ] < itemCount - 1 )
					indices[ last ]++;
				else
				{
					int position = last;
					// Walks left across a run of consecutive indices already packed against the
					// end. From [0,3] with four items it stops at position 1 because 0 is not 2.
					// From [2,3] it reaches 0, which means no combination remains.
					for ( ; position > 0 && indices[ position - 1 ] == indices[ position ] - 1; position-- );

					if ( position == 0 ) return combinations;

					indices[ position - 1 ]++;

					// Positions after the one just incremented restart immediately after it, so
					// [0,3] becomes [1,2].
					for ( int j = position; j < size; j++ )
						indices[ j ] = indices[ j - 1 ] + 1;
				}
			}
		}


		/// <summary>
		/// Appends text to itself until the measured width reaches width points, so the result
		/// overshoots by at most one copy. If each copy measures about 30 points and width is 100,
		/// the loop stops after four copies at about 120. A zero measured width also ends the loop,
		/// so empty text stops after one pass and yields a single newline. Any other result is
		/// framed by newlines.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String WrapTextToWidth(
			object text, int width)
		{

			String line = String.Empty;
			System.Drawing.SizeF size;

			do
			{
				line = line + ( String )text;
				size = MeasureText( line );
			}
			while ( size.Width >= 1f && size.Width < width );

			if ( String.IsNullOrEmpty( line ) )
				return Environment.NewLine;

			return Environment.NewLine + line + Environment.NewLine;

		}


		/// <summary>
		/// A layout width of 0 with NoClip gives the unwrapped single-line size, in points because
		/// PageUnit is set before measuring. Null or empty text returns a zero size, and
		/// WrapTextToWidth relies on this to end its loop.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.SizeF MeasureText(
			object text)
		{

			if ( String.IsNullOrEmpty( ( String )text ) )
				return new System.Drawing.SizeF();

			Graphics graphics = new cyneRio.NewGraphics().GetGraphics;
			graphics.PageUnit = GraphicsUnit.Point;
			graphics.SmoothingMode = SmoothingMode.HighQuality;

			StringFormat format = new StringFormat();
			format.FormatFlags = StringFormatFlags.NoClip;

			return graphics.MeasureString( ( String )text,
				new Font( ResourceStrings.GetString( 8 ), 12f ),
				0, format );

		}


		/// <summary>
		/// Lays out text wrapped at ImgWidth and sizes a 96 dpi bitmap to the text plus 25 wide and
		/// 10 high. It then fills the bitmap with ImgBackground and draws the text at a 5-unit
		/// offset. At 96 dpi, device-independent units equal pixels, so bitmap.Width and Height
		/// match the pixel counts.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static BitmapSource RenderPlanImage(
			object text)
		{

			FontFamily fontFamily = new FontFamily(
				ResourceStrings.GetString( 8 ) );

			SendPlanBetSetUp setup = ( SendPlanBetSetUp )( ( MenuPlan )App.PlanProject ).QQSendPlanBetSetUp;

			FormattedText formattedText = new FormattedText(
				( String )text,
				CultureInfo.CurrentCulture,
				System.Windows.FlowDirection
					.LeftToRight,
				new System.Windows.Media.Typeface(
					fontFamily, FontStyles.Normal,
					FontWeights.Normal,
					FontStretches.Normal ),
				setup.ImgFontSize,
				( Brush )setup.ImgForeground
			);

			// MaxTextWidth is set before Width and Height are read, so the bitmap size follows the
			// wrapped layout.
			formattedText.MaxTextWidth = setup.ImgWidth;

			RenderTargetBitmap bitmap = new RenderTargetBitmap(
				( int )formattedText.Width + 25,
				( int )formattedText.Height + 10, 96d, 96d,
				PixelFormats.Pbgra32 );

			DrawingVisual visual = new DrawingVisual();

			using ( DrawingContext context = visual.RenderOpen() )
			{
				context.DrawImage( bitmap, new Rect( 0.0, 0.0,
					bitmap.Width, bitmap.Height ) );

				context.DrawRectangle( ( Brush )setup.ImgBackground,
					null, new Rect( 0.0, 0.0,
						bitmap.Width, bitmap.Height ) );

				context.DrawText( formattedText, new Point( 5, 5 ) );
			}

			// The visual is rendered only after the using block has closed its drawing context.
			bitmap.Render( visual );

			return bitmap;

		}


		/// <summary>
		/// Produces count successive issues after issue. Each full issue is fed back into
		/// GetNextIssue, but when length is positive and shorter, only the stored copy is cut to
		/// its last length characters. A count of zero or less returns an empty list. GetNextIssue
		/// returns its input on failure, so a failing issue repeats for every remaining entry.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static List<String> GenerateCodes(
			EGameType gameType, object issue, int length, int count)
		{

			var codes = new List<String>();

			while ( codes.Count < count )
			{
				issue = GetNextIssue( gameType, issue, length );

				if ( length > 0 && ( ( String )issue ).Length > length )
					codes.Add( ( ( String )issue ).Substring(
						( ( String )issue ).Length - length, length ) );
				else codes.Add( ( String )issue );
			}

			return codes;

		}


		/// <summary>
		/// Without a limit for the game type, the whole issue is incremented as an integer; for
		/// example, "0099" becomes "0100" after padding back to the original length. With a limit,
		/// the trailing digits matching the limit's length form a counter and the rest is a date
		/// prefix; for example, a three-digit limit turns tail "059" into "060".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static String GetNextIssue(
			EGameType gameType, object issue, int length)
		{

			String result;
			try
			{
				String current = ( String )issue;
				String maxNumber = GetGameTypeText( gameType );
				String next;

				if ( String.IsNullOrEmpty( maxNumber ) )
				{
					next = ( int.Parse( current ) + 1 ).ToString();
				}
				else
				{
					String prefix = current.Substring( 0,
						current.Length - maxNumber.Length );
					String number = current.Substring(
						current.Length - maxNumber.Length,
						maxNumber.Length );

					// When the counter reaches the limit, resource string 58 is inserted into the
					// prefix at offsets 4 and 7. The first 10 characters are then parsed as a
					// date, advanced one day and reformatted, and the counter restarts at 1 with
					// the same width.
					if ( int.Parse( number ) >= int.Parse( maxNumber ) )
					{
						prefix = prefix
							.Insert( 4, ResourceStrings.GetString( 58 ) )
							.Insert( 7, ResourceStrings.GetString( 58 ) )
							.Substring( 0, 10 );
						DateTime date = DateTime.Parse( prefix );
						prefix = date.AddDays( 1 ).ToString(
							ResourceStrings.GetString( 64 ) );
						number = 1.ToString().PadLeft( number.Length, '0' );
					}
					else
					{
						number = ( int.Parse( number ) + 1 ).ToString()
							.PadLeft( number.Length, '0' );
					}

					next = prefix + number;
				}

				// Padding restores leading zeros that int.Parse and ToString drop.
				result = next.PadLeft( current.Length, '0' );
			}
			catch ( System.Exception )
			{
				// The input is returned unchanged on any parse, substring or insert failure. This
				// includes a prefix too short for the two inserts and the 10-character cut.
				result = ( String )issue;
			}

			return result;

		}


		/// <summary>
		/// Maps each listed game type to a numeric string, and several types share the same string.
		/// The string's value is the counter's upper limit and its length is the counter width used
		/// by GetNextIssue. Unlisted types return null, which makes GetNextIssue increment the
		/// whole issue as a plain integer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String GetGameTypeText(
			EGameType gameType)
		{

			switch ( gameType )
			{
				case ( EGameType )58: return ResourceStrings.GetString( 124 );
				case ( EGameType )21: return ResourceStrings.GetString( 226 );
				case ( EGameType )40: return ResourceStrings.GetString( 218 );
				case ( EGameType )31: return ResourceStrings.GetString( 234 );
				case ( EGameType )29: return ResourceStrings.GetString( 266 );
				case ( EGameType )12: return ResourceStrings.GetString( 144 );
				case ( EGameType )38: return ResourceStrings.GetString( 242 );
				case ( EGameType )18: return ResourceStrings.GetString( 200 );
				case ( EGameType )55: return ResourceStrings.GetString( 372 );
				case ( EGameType )51: return ResourceStrings.GetString( 362 );
				case ( EGameType )36: return ResourceStrings.GetString( 258 );
				case ( EGameType )41: return ResourceStrings.GetString( 218 );
				case ( EGameType )50: return ResourceStrings.GetString( 352 );
				case ( EGameType )44: return ResourceStrings.GetString( 332 );
				case ( EGameType )14: return ResourceStrings.GetString( 166 );
				case ( EGameType )35: return ResourceStrings.GetString( 298 );
				case ( EGameType )3: return ResourceStrings.GetString( 94 );
				case ( EGameType )46: return ResourceStrings.GetString( 332 );
				case ( EGameType )60: return ResourceStrings.GetString( 392 );
				case ( EGameType )33: return ResourceStrings.GetString( 290 );
				case ( EGameType )30: return ResourceStrings.GetString( 274 );
				case ( EGameType )56: return ResourceStrings.GetString( 124 );
				case ( EGameType )61: return ResourceStrings.GetString( 124 );
				case ( EGameType )25: return ResourceStrings.GetString( 250 );
				case ( EGameType )59: return ResourceStrings.GetString( 382 );
				case ( EGameType )24: return ResourceStrings.GetString( 242 );
				case ( EGameType )0: return ResourceStrings.GetString( 84 );
				case ( EGameType )22: return ResourceStrings.GetString( 234 );
				case ( EGameType )19: return ResourceStrings.GetString( 210 );
				case ( EGameType )32: return ResourceStrings.GetString( 282 );
				case ( EGameType )52: return ResourceStrings.GetString( 124 );
				case ( EGameType )68: return ResourceStrings.GetString( 402 );
				case ( EGameType )6: return ResourceStrings.GetString( 124 );
				case ( EGameType )37: return ResourceStrings.GetString( 306 );
				case ( EGameType )8: return ResourceStrings.GetString( 134 );
				case ( EGameType )54: return ResourceStrings.GetString( 362 );
				case ( EGameType )39: return ResourceStrings.GetString( 314 );
				case ( EGameType )4: return ResourceStrings.GetString( 104 );
				case ( EGameType )47: return ResourceStrings.GetString( 332 );
				case ( EGameType )23: return ResourceStrings.GetString( 226 );
				case ( EGameType )15: return ResourceStrings.GetString( 178 );
				case ( EGameType )20: return ResourceStrings.GetString( 218 );
				case ( EGameType )62: return ResourceStrings.GetString( 114 );
				case ( EGameType )28: return ResourceStrings.GetString( 210 );
				case ( EGameType )13: return ResourceStrings.GetString( 154 );
				case ( EGameType )16: return ResourceStrings.GetString( 190 );
				case ( EGameType )27: return ResourceStrings.GetString( 258 );
				case ( EGameType )5: return ResourceStrings.GetString( 114 );
				case ( EGameType )42: return ResourceStrings.GetString( 322 );
				case ( EGameType )48: return ResourceStrings.GetString( 342 );
				case ( EGameType )53: return ResourceStrings.GetString( 94 );
				case ( EGameType )26: return ResourceStrings.GetString( 218 );
				case ( EGameType )34: return ResourceStrings.GetString( 242 );
				case ( EGameType )49: return ResourceStrings.GetString( 332 );
				case ( EGameType )45: return ResourceStrings.GetString( 114 );
				default: return null;
			}

		}
	}
}
