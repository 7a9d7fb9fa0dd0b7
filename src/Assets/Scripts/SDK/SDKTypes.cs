/// <summary>
/// SDK游戏渠道类型
/// </summary>
public enum SDKType
{
    AD,
}

/// <summary>
/// 插屏广告类型
/// </summary>
public enum ADType
{
    NORMAL_1,
    NORMAL_2,
    NATIVE_1,
    NATIVE_2,
    NATIVE_MUL,
}

/// <summary>
/// 广告格式, 即AdShowRequest_Unity的Type: 1 Banner, 2 插屏, 3 激励视频, 4 全屏视频
/// </summary>
public enum ShowAdvertisingCode : ushort
{
    _CHAPING = 2,
}

/// <summary>
/// 多原生平台插屏广告数据
/// </summary>
[System.Serializable]
public class AD_Data
{
    public Data[] m_Data;

    [System.Serializable]
    public class Data
    {
        public string[] ADID;
        public string OPENID;
    }
}
