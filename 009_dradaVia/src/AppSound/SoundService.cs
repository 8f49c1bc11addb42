/*
 * Plays a named sound effect when the app's sound setting is on. The file path is built from the
 * app base directory plus the enum value's name. Playback runs on a separate task so the caller is
 * not blocked.
 */
using zenleNo.Enums;
using System;
using System.IO;
using System.Media;
using System.Threading.Tasks;
using t8f3oOM42ObgVfXP6wX;

namespace AppSound
{
    internal class SoundService
    {
        internal static void PlaySound(EPlaySound sound)
        {
            if (zalvaVia.App.AppCoreProject.IsSound)
            {
                string playPath = AppDomain.CurrentDomain.BaseDirectory + ResourceStrings.lwRnLccxxd(1610);
                playPath += string.Format(ResourceStrings.lwRnLccxxd(1646), sound.ToString());
                // The path is captured in the closure, so each call plays its own file even if
                // several calls overlap.
                Task.Factory.StartNew(new Action(() => PlayFile(playPath)));
            }
        }

        private static void PlayFile(object path)
        {
            if (File.Exists(path as string))
            {
                // Any playback exception is swallowed, so a bad or unreadable file stays silent
                // instead of failing.
                try
                {
                    new SoundPlayer(path as string).Play();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
