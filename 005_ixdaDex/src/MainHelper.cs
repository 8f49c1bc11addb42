/*
 * Keeps a shared table of GIF image controls, keyed by file path, and fills them with advert
 * images. CacheGifImage registers a control and wires its click handler. When the advert setting
 * is in use, it also loads that control's picture and link straight away. RunImageTest first
 * downloads the advert file again if its MD5 differs from the expected one. Then, on the UI
 * thread, it refreshes every registered control from the advert list or falls back to the embedded
 * advbg.gif. Clicking a control with the hand cursor opens the link held in its Tag.
 */
using zalvaVia;
using zenleNo.Classs;
using elreTra;
using lanleTor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;
using lanroNo.Controls;

namespace ixdaDex {
    public class MainHelper {
        /// <summary>
        /// Registration and refresh both use this table, and this code only ever adds entries.
        /// </summary>
        internal static Dictionary<string, GIFImage> imgDic = new Dictionary<string, GIFImage>();

        internal static void CacheGifImage(object obj, object filePath) {
            try {

                // Add throws on a repeated path, and the empty catch swallows it, so a second
                // control for the same path is neither stored nor wired to the click handler.
                imgDic.Add((string)filePath, (GIFImage)obj);
                ((GIFImage)obj).MouseDown += MainHelper_MouseDown;

                if (App.AppCoreProject.AppAdverMain == null
                    || App.AppCoreProject.AppAdverMain.UseState == false)
                    return;

                var imgInfo = new Base().GetImgByte(App.HelpwinPathProject._AdvMainFilePath, (string)filePath);

                // With no image data the control stays as it is for now, but RunImageTest still
                // refreshes it later because it is already in the table.
                if (imgInfo.Key == null)
                    return;

                ((GIFImage)obj).SetSource(imgInfo.Key);
                ((GIFImage)obj).Tag = imgInfo.Value;
                ((GIFImage)obj).Cursor = string.IsNullOrEmpty(imgInfo.Value) ? null : Cursors.Hand;

            } catch { }
        }

        private static void MainHelper_MouseDown(object sender, MouseButtonEventArgs e) {
            Image img = (Image)sender;
            // The hand cursor is set only when the link is non-empty, so images without a link
            // ignore clicks.
            if (img.Cursor != Cursors.Hand) return;

            ExtendedFun.OpenUri(img.Tag != null ? img.Tag.ToString() : string.Empty);
        }

        internal static void RunImageTest(object obj) {
            try {
                ImgTestDown(App.AppCoreProject.AppAdverMain, App.HelpwinPathProject._AdvMainFilePath);

                // The download runs on the calling thread, and the control updates are then
                // marshalled to the UI thread through Invoke.
                Application.Current.Dispatcher.Invoke(new System.Action(() => {
                    
                    // The fallback image bytes are read once into ms, and ToArray copies them out
                    // for each control that needs resetting.
                    using (MemoryStream ms = new MemoryStream()) {
                        StreamResourceInfo info = Application.GetResourceStream(new Uri("ixdaDex;component/Image/advbg.gif", System.UriKind.RelativeOrAbsolute));
                        info.Stream.CopyTo(ms);

                        if (App.AppCoreProject.AppAdverMain != null && App.AppCoreProject.AppAdverMain.UseState) {

                            AdverImgList iml = new Base().GetAdverImgList(App.HelpwinPathProject._AdvMainFilePath);
                            foreach (KeyValuePair<string, GIFImage> pair in imgDic) {

                                AdverImgItem img = iml.Get(pair.Key);

                                // A path missing from the advert list, or an entry without image
                                // data, resets to the fallback image with an empty link and no
                                // cursor.
                                if (img == null
                                    || img.ImgSource == null) {
                                    ResetImage(pair.Value, ms.ToArray());
                                    continue;
                                }

                                pair.Value.SetSource(img.ImgSource);
                                pair.Value.Tag = img.FileUri;
                                pair.Value.Cursor = string.IsNullOrEmpty(img.FileUri) ? null : Cursors.Hand;
                            }
                        } else {
                            foreach (KeyValuePair<string, GIFImage> pair in imgDic)
                                ResetImage(pair.Value, ms.ToArray());
                        }
                    }
                }), new object[0]);
            } catch { }
        }

        private static void ResetImage(GIFImage img, byte[] source) {
            try {
                img.SetSource(source);
                img.Tag = string.Empty;
                img.Cursor = null;
            } catch { }
        }

        public static void ImgTestDown(AppAdver imgInfo, string testFilePath) {
            if (imgInfo == null
                || imgInfo.UseState == false
                || string.IsNullOrEmpty(imgInfo.FileMD5)
                || string.IsNullOrEmpty(imgInfo.DownUri))
                return;

            // The file is downloaded only when the local file's hash differs from the expected
            // FileMD5.
            if (string.Equals(new CpApi().GetFileMD5(testFilePath), imgInfo.FileMD5) == false)
                new Base().HttpDownFile(imgInfo.DownUri, testFilePath);
        }
    }
}
