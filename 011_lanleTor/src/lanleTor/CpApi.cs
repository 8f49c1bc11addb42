using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Interop;
using System.Runtime.CompilerServices;
using Primes;
using Bootstrap;
using lanleTor.Lotterys;
using Combinatorics2;
namespace lanleTor
{
    ///<summary>
    ///抽選分析のメソッドを提供する。
    ///</summary>
    public partial class CpApi : ICpApi
    {
        ///<summary>
        /// 当否番号生成・フォーマット出力
        ///</summary>
        ///<remarks>
        ///1.当選番号の生成がサポートされます
        ///</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string[]> GetLotteryNumberList(bool isLotto,bool isGroupNumb,List<string[]> positionNumbers)
        {
            // Delegates directly, so nulls, empty lists and any filtering rules are whatever
            // CartesianProductFiltered applies.
            return CombinationGenerator.CartesianProductFiltered(isLotto, isGroupNumb, positionNumbers);
        }
        ///<summary>
        /// 当否番号生成・フォーマット出力
        ///</summary>
        ///<remarks>
        ///1.当選番号の生成がサポートされます
        ///</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int[]> GetLotteryNumberList(bool isLotto,bool isGroupNumb,List<int[]> positionNumbers)
        {
            // Integer overload of the same generation; it keeps the same flags as the string
            // version so the two give matching combinations.
            return CombinationGenerator.CartesianProductIntFiltered(isLotto, isGroupNumb, positionNumbers);
        }
        ///<summary>
        /// 文字列のフォーマット出力
        ///</summary>
        ///<remarks>
        ///1.番号文字列を生成します。
        ///</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string[]> LotteryFormat(string resourceValue,bool isLotto,List<string[]> positionNumbers)
        {
            // This overload takes no group flag, unlike the four-argument LotteryFormat that uses
            // ParseStringCombinationsAlt.
            return CombinationGenerator.ParseStringCombinations(resourceValue, isLotto, positionNumbers);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string[]> SingleToGroup(List<string[]> resourceNumb)
        {
            // Single numbers are turned into groups by normalizing; GroupToSingle goes the other
            // way by expanding every combination.
            return LotteryTrans.SingleToGroup(resourceNumb);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string[]> GroupToSingle(List<string[]> resourceNumb)
        {
            return LotteryTrans.GroupToSingle(resourceNumb);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int[]> GetCombination(int[] listValue,int count)
        {
            // Chooses count elements out of listValue; the range of count and handling of
            // duplicates are left to LotteryTrans.GetCombination.
            return LotteryTrans.GetCombination(listValue, count);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string[]> GetCombination(string[] listValue,int count)
        {
            // String version of GetCombination; it shares the same count contract as the integer
            // one.
            return LotteryTrans.GetCombination(listValue, count);
        }
        /// <summary>
        /// 素数判定
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsPrimeNumber(int number)
        {
            // Public entry that goes through the internal static helper, so other callers inside
            // the assembly share the same prime check.
            return CheckPrime(number);
        }
        /// <summary>
        /// 番号のフォーマット出力
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string[]> LotteryFormat(string resourceValue,bool isLotto,bool isGroupNumb,List<string[]> positionNumbers)
        {
            return CombinationGenerator.ParseStringCombinationsAlt(resourceValue, isLotto, isGroupNumb, positionNumbers);
        }
        /// <summary>
        /// 番号のグループ取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetValueGroup(List<string> positionList)
        {
            // Returns one string for each element of the product of the position strings.
            return CombinationGenerator.CartesianProductStrings(positionList);
        }
        /// <summary>
        /// 主画面のハンドルを取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntPtr GetDesktopWindows()
        {
            return GetDesktopHandle();
        }
        /// <summary>
        /// 指定したクラス名及び指定したウィンドウ タイトル名からウィンドウのハンドルを取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntPtr GetFindWindow(string lpClassName,string lpWindowName)
        {
            // Both names are passed on as objects, so a null class or title name reaches
            // WindowNative unchanged.
            return FindWindowHandle(lpClassName, lpWindowName);
        }
        /// <summary>
        /// 現在アクティブなウィンドウのハンドルを取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntPtr GetForegroundWindows()
        {
            return GetForegroundHandle();
        }
        /// <summary>
        /// 指定するハンドルのウィンドウをアクティブにして、ウィンドウが最小化された場合、元の大きさに戻す。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SwitchToThisWindows(IntPtr hwnd,bool fAltTab)
        {
            // fAltTab is forwarded as is; restoring a minimized window is left to
            // SwitchToThisWindow of user32.
            SwitchToWindow(hwnd, fAltTab);
        }
        /// <summary>
        /// ウィンドウが最小化されているかを調べ
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsWinMinimized(IntPtr hWnd)
        {
            return IsWindowMinimized(hWnd);
        }
        /// <summary>
        /// 指定したウィンドウの状態を設定
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetWindowState(IntPtr hWnd,int index)
        {
            // index is passed straight on as the show command, with no range check here.
            return ShowWindowState(hWnd, index);
        }
        /// <summary>
        /// 指定したコントロールの上の層のインスタンスを得ることができる
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            // Walks up from element; null comes back when no ancestor of type T is found.
            return Elements.Controls.FindVisualParent<T>(element);
        }
        /// <summary>
        /// UI要素から指定された型を持つ子要素を検索する
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetVisualChild<T>(System.Windows.Media.Visual parent) where T : System.Windows.Media.Visual
        {
            // Searches below parent for the first visual of type T.
            return Elements.Controls.GetVisualChild<T>(parent);
        }
        /// <summary>
        /// 指定のフレームワーク要素をローカルファイルに保存。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveFrameworkElementToImage(FrameworkElement ui)
        {
            return SaveElementToImage(ui);
        }
        /// <summary>
        /// ファイルや、フォルダなどを選択して所有のフォルダへ保存する
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveFileToFolder(List<KeyValuePair<string,string>> Files,string titleText)
        {
            // Each pair in Files is one file to save; titleText is passed on for the folder
            // selection.
            return Dialogs.SaveObject.SaveFileToFolder(Files, titleText);
        }
        /// <summary>
        /// テキストファイルへ指定テキストを保存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveTextFile(string fileName,List<string> saveValue)
        {
            return Dialogs.SaveObject.SaveTextFile(fileName, saveValue);
        }
        /// <summary>
        /// テキストファイルへ指定テキストを保存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveTextFile(string fileName,string saveValue)
        {
            // The single-string overload goes through ShowSaveDialog, so fileName is passed to the
            // dialog and not written to directly.
            return SaveTextToFile(fileName, saveValue);
        }
        /// <summary>
        /// ファイルの MD5 ハッシュ値を取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFileMD5(string fileFullPath)
        {
            return (string)ComputeFileMd5(fileFullPath);
        }
        /// <summary>
        /// テキストをファイルへ保存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveAllLines(List<string> resourceData,string fileFullName)
        {
            return Files.FileHelper.SaveAllLines(resourceData, fileFullName);
        }
        /// <summary>
        /// ファイルを読み取り
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> ReadAllLines(string fileFullName)
        {
            // Only non-empty lines come back, so reading a file written by SaveAllLines can return
            // fewer lines than were saved.
            return Files.FileHelper.ReadAllLines(fileFullName);
        }
        /// <summary>
        /// ファイルを選択してテキストを読み取り
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadTextFile(out string text)
        {
            // text is the out value of ReadObject.ReadTextFile, and the return value reports whether a
            // file was picked and read.
            return Dialogs.ReadObject.ReadTextFile(out text);
        }
        /// <summary>
        /// 指定するメールアドレスが有効かどうかを検査
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MailTest(string value)
        {
            return IsValidMail(value);
        }
        /// <summary>
        /// 指定するパスワード強度を検査
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PasswordTest(string value)
        {
            return IsValidPassword(value);
        }
        /// <summary>
        /// 確認コードと表示用のパネルを取得します
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StackPanel GetTestCode(out string codeText)
        {
            // codeText returns the code shown in the panel, so callers compare user input against
            // it.
            return Testing.UserTest.GetTestCode(out codeText);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CpApi()
        {
            // Instance setup runs first and registration second, as in the exception constructor.
            InitializeInstance();
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CpApi()
        {
            // Runs before the first use of CpApi, so embedded resources resolve before any helper
            // types load.
            InitializeStatics();
        }
        
        /// <summary>
        /// 素数判定
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPrime(int number)
        {
            // Range handling, for example of zero, one and negative numbers, is left to
            // PrimeChecker.IsPrime.
            return PrimeChecker.IsPrime(number);
		}
        
        /// <summary>
        /// 主画面のハンドルを取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetDesktopHandle()
        {
            return Elements.WinApi.GetDesktopWindows();
		}
        
        /// <summary>
        /// 指定したクラス名及び指定したウィンドウ タイトル名からウィンドウのハンドルを取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr FindWindowHandle(object className,object windowName)
        {
            // Parameters are typed as object and cast back to the string class and title names.
            return Elements.WinApi.GetFindWindow((string)className, (string)windowName);
		}
        
        /// <summary>
        /// 現在アクティブなウィンドウのハンドルを取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetForegroundHandle()
        {
            return Elements.WinApi.GetForegroundWindows();
		}
        
        /// <summary>
        /// 指定するハンドルのウィンドウをアクティブにして、ウィンドウが最小化された場合、元の大きさに戻す。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SwitchToWindow(IntPtr hwnd,bool altTab)
        {
            Elements.WinApi.SwitchToThisWindows(hwnd, altTab);
		}
        
        /// <summary>
        /// ウィンドウが最小化されているかを調べ
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWindowMinimized(IntPtr hWnd)
        {
            return Elements.WinApi.IsWinMinimized(hWnd);
		}
        
        /// <summary>
        /// 指定したウィンドウの状態を設定
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowWindowState(IntPtr hWnd,int command)
        {
            return Elements.WinApi.SetWindowState(hWnd, command);
		}

        /// <summary>
        /// 指定のフレームワーク要素をローカルファイルに保存。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveElementToImage(object element)
        {
            // The element is passed as object and cast back to the FrameworkElement it was.
            return Dialogs.SaveObject.SaveFrameworkElementToImage((FrameworkElement)element);
		}
        
        /// <summary>
        /// テキストファイルへ指定テキストを保存
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveTextToFile(object fileName,object text)
        {
            return Dialogs.SaveObject.SaveTextFile((string)fileName, (string)text);
		}
        
        /// <summary>
        /// ファイルの MD5 ハッシュ値を取得
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeFileMd5(object filePath)
        {
            // Returns object; GetFileMD5 casts the result to string.
            return Files.DownFile.ComputeMD5((string)filePath);
		}
        
        /// <summary>
        /// 指定するメールアドレスが有効かどうかを検査
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidMail(object value)
        {
            // The value is passed as object, so the mail rules all live in
            // UserTest.MailTest.
            return Testing.UserTest.MailTest((string)value);
		}
        
        /// <summary>
        /// 指定するパスワード強度を検査
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidPassword(object value)
        {
            // The strength rules all live in UserTest.PasswordTest.
            return Testing.UserTest.PasswordTest((string)value);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance()
        {
            // The constructor has no instance state to set here.
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
		}
	}
}
