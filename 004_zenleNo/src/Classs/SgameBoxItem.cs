/*
 * One game list entry: type and group enums, time and cycle text, an enabled flag and an image
 * path.
 */
using zenleNo.Enums;

namespace zenleNo.Classs
{
    //游戏列表数据类
    public class SgameBoxItem
    {
        public EGameType GameType { get; set; }

        public EGameBoxGroup GameBoxGroup { get; set; }

        public string GameTime { get; set; }

        public string GameCycle { get; set; }

        public bool IsEnabled { get; set; }

        public string ImgPath { get; set; }

    }
}
