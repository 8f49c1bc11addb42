/*
 * Plays the sound file named after an EPlaySound value when sound is switched on. The work runs on
 * a background task, so the caller does not wait for the file check or the player setup.
 */
using static zalvaVia.App;
using System;
using System.Media;
using System.IO;
using System.Threading.Tasks;
using zenleNo.Enums;
using System.Windows.Controls;
using System.Windows;

namespace dradaVia.FunHelper
{
    class PlaySounds
    {

        /// <summary>
        /// 创建多线程播放
        /// </summary>
        /// <param name="playType"></param>
        internal static void Play(EPlaySound playType)
        {
            if (AppCoreProject.IsSound)
            {
                // The path joins the base directory, a fixed looked-up fragment and a looked-up
                // format filled with the enum member's name, so each sound value maps to its own
                // file.
                string playPath = AppDomain.CurrentDomain.BaseDirectory + fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2188);
                playPath = playPath + string.Format(fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(2224), playType.ToString());
                Task.Factory.StartNew(() => StartPlay(playPath));
            }
        }

        private static void StartPlay(string playPath)
        {
            {
                // A missing file is silently ignored, and any error from loading or starting
                // playback is swallowed.
                if (File.Exists(playPath))
                {
                    try
                    {
                        SoundPlayer Sounds = new SoundPlayer(playPath);
                        Sounds.Play();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
    }
}
