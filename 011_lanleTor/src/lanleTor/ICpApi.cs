using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices; //DllImport

using System.Security.Cryptography;

namespace lanleTor
{
  /// <summary>
  /// CpApi 로직 
  /// </summary>
  public interface ICpApi
  {   
    /// <summary>
    /// Two overloads build number lists from per-position candidates, one over strings and one over
    /// ints; isLotto and isGroupNumb select the game type and whether numbers are handled as
    /// groups.
    /// </summary>
    List<string[]> GetLotteryNumberList(bool isLotto, bool isGroupNumb, List<string[]> positionNumbers);
    List<int[]> GetLotteryNumberList(bool isLotto, bool isGroupNumb, List<int[]> positionNumbers);

    List<string[]> LotteryFormat(string resourceValue, bool isLotto, List<string[]> positionNumbers);
    /// <summary>
    /// Adds isGroupNumb to the format overload above, so group and single sets can be formatted by
    /// the same call.
    /// </summary>
    List<string[]> LotteryFormat(string resourceValue, bool isLotto, bool isGroupNumb, List<string[]> positionNumbers);

    List<string[]> SingleToGroup(List<string[]> resourceNumb);
    List<string[]> GroupToSingle(List<string[]> resourceNumb);
    /// <summary>
    /// Returns every subset of size count drawn from listValue; the string overload below does the
    /// same for string sets.
    /// </summary>
    List<int[]> GetCombination(int[] listValue, int count);
    List<string[]> GetCombination(string[] listValue, int count);    
    bool IsPrimeNumber(int number);

    /// <summary>
    /// 그룹 문자열 (5개이상의 그룹번호 대체를 위해)
    /// </summary>    
    List<string> GetValueGroup(List<string> positionList);

    #region WinAPI
    IntPtr GetDesktopWindows();
    IntPtr GetFindWindow(string lpClassName, string lpWindowName);
    IntPtr GetForegroundWindows();
    /// <summary>
    /// 최소화된 창을 화면에 띄웁니다.
    /// </summary>
    void SwitchToThisWindows(IntPtr hwnd, bool fAltTab);
    bool IsWinMinimized(IntPtr hWnd);
    /// <summary>
    /// The index argument is passed as a window show state for hWnd.
    /// </summary>
    bool SetWindowState(IntPtr hWnd, int index);
    #endregion  

    #region WPF 
    /// <summary>
    /// Searches upward from element for the nearest ancestor of type T; GetVisualChild searches
    /// downward instead.
    /// </summary>
    T FindVisualParent<T>(UIElement element) where T : UIElement;
    T GetVisualChild<T>(Visual parent) where T : Visual;

    /// <summary>
    /// FrameworkElement (UIElement) 화면을 이미지출력합니다.
    /// </summary>   
    bool SaveFrameworkElementToImage(System.Windows.FrameworkElement ui);

    #endregion  

    #region ReadWriteFile 
    // 경로 선택후 파일 저장
    bool SaveFileToFolder(List<KeyValuePair<string, string>> Files, string titleText);
    bool SaveTextFile(string fileName, List<string> saveValue);
    bool SaveTextFile(string fileName, string saveValue);
    /// <summary>
    /// Returns the MD5 checksum of the file at fileFullPath as a string.
    /// </summary>
    string GetFileMD5(string fileFullPath);

    /// <summary>
    /// 파일에 데이터 쓰기 
    /// </summary>    
    bool SaveAllLines(List<string> resourceData, string fileFullName);
    /// <summary>
    /// 파일에서 데이터 읽기
    /// </summary>    
    List<string> ReadAllLines(string fileFullName);
    /// <summary>
    /// 파일에서 데이터 읽기
    /// </summary>    
    bool ReadTextFile(out string text);
    #endregion  

    /// <summary>
    /// e-mail 패턴체크
    /// </summary>    
    bool MailTest(string value);
    /// <summary>
    /// 비밀번호 패턴체크
    /// </summary>    
    bool PasswordTest(string value);

    /// <summary>
    /// 캡챠코드
    /// </summary>        
    StackPanel GetTestCode(out string codeText);
  }     

}
