/// <summary>
/// 事件类型: 广告参数与Messenger广播的事件名
/// </summary>
public static class EventTypeCode
{
    /// <summary>
    /// These are plain numeric strings, and Messenger accepts any string as an event name, so
    /// constants with equal text would share one set of listeners.
    /// </summary>
    public const string _eventCodeIndex2 = "2";
    public const string _eventCodeIndex5 = "5";
    public const string _eventCodeIndex10 = "10";
    public const string _eventCodeIndex101 = "101";
    public const string _eventCodeIndex102 = "102";
    public const string _eventCodeIndex103 = "103";
    public const string _eventCodeIndex104 = "104";
    public const string _eventCodeIndex105 = "105";
    public const string _eventCodeIndex106 = "106";
    public const string _eventCodeIndex107 = "107";
    public const string _eventCodeIndex108 = "108";
    public const string _eventCodeIndex109 = "109";
}

/// <summary>
/// 视频广告播放完回调索引值
/// </summary>
public enum EventTypeCodeRewardADSCode
{
    /// <summary>
    /// NONE is 0 and each later member counts up from it in order, so _eventRewardCodeIndex is 1
    /// and _eventRewardCodeIndex11 is 11.
    /// </summary>
    NONE,
    _eventRewardCodeIndex,
    _eventRewardCodeIndex2,
    _eventRewardCodeIndex3,
    _eventRewardCodeIndex4,
    _eventRewardCodeIndex5,
    _eventRewardCodeIndex6,
    _eventRewardCodeIndex7,
    _eventRewardCodeIndex8,
    _eventRewardCodeIndex9,
    _eventRewardCodeIndex10,
    _eventRewardCodeIndex11,
}
