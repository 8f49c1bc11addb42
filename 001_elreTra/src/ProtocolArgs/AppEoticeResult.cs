namespace elreTra.ProtocolArgs
{
    /// <summary>
    /// 公告消息 (message or video)
    /// </summary>
    public class AppEoticeResult
    {
        public string EoticeTitle { get; set; }

        public string EoticeUri { get; set; }

        /// <summary>
        /// The notice lists show their items by this text.
        /// </summary>
        public override string ToString()
        {
            return EoticeTitle;
        }
    }
}
