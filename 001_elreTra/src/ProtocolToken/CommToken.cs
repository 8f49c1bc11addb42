namespace elreTra.ProtocolToken
{
    /// <summary>
    /// 通用参数名
    /// </summary>
    public static class CommToken
    {
        public const string UserName = "UserName";

        public const string GameType = "GameType";
    }
}
