namespace elreTra.ProtocolToken
{
    /// <summary>
    /// 服务器处理结果
    /// </summary>
    public class StateCode
    {
        public bool State { get; set; }

        public string Message { get; set; }
    }
}
