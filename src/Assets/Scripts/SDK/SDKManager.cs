/*
 * Connects the game to an Android ad and account layer. Each call goes through Unity's
 * AndroidJavaClass/AndroidJavaObject to the current Unity activity. Awake decides once, through
 * the static Hide flag, whether the bridges may run: they run only for the AD SDK type on an
 * Android player. Start then calls init. init reads the channel string, runs that channel's ad
 * setup calls, schedules a repeating banner request and a delayed opening request. Shows funnel
 * through AdShowRequest_Unity, which picks a Java method from a numeric format, the channel and
 * the static m_ADType. A reward target stored by ShowAdvertising is later turned into a Messenger
 * broadcast when onAdClick receives "10".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One persistent component that holds the Java bridge calls; most of its state is static, so it
/// outlives any single instance.
/// </summary>
public class SDKManager : MonoBehaviour
{
    /// <summary>
    /// 实例对象
    /// </summary>
    private static SDKManager instance = null;

    /// <summary>
    /// SDK游戏渠道类型
    /// </summary>
    [SerializeField]
    public SDKType m_SDKType;

    /// <summary>
    /// 隐藏SDK接口
    /// </summary>
    private static bool Hide;

    /// <summary>
    /// 广告类型
    /// </summary>
    private static ADType m_ADType = ADType.NORMAL_1;

    /// <summary>
    /// 广告渠道类型
    /// </summary>
    public static string type; 

    /// <summary>
    /// 是否为原生轮换广告
    /// </summary>
    public bool isNativeBanner = false;

    /// <summary>
    /// 是否定时轮换显示Banner
    /// </summary>
    public bool isShowBannerTen = true;

    /// <summary>
    /// Back键退出游戏
    /// </summary>
    public bool UpdateToQuit;

    /// <summary>
    /// DebugLog
    /// </summary>
    public bool isDebugLog;

    /// <summary>
    /// Inspector data for the multi-source native interstitials; each m_Data entry supplies a
    /// string array of ad ids (ADID) and an OPENID, and init and Demo1 index it directly, so too
    /// few entries throws when those lines run.
    /// </summary>
    [SerializeField]
    private AD_Data Multiple_ADdata;

    /// <summary>
    /// 广告枚举类型变量
    /// </summary>
    private static EventTypeCodeRewardADSCode rewardADS = EventTypeCodeRewardADSCode.NONE;

    #region 对外接口
    /// <summary>
    /// 获取实例对象
    /// </summary>
    /// <returns></returns>
    public static SDKManager GetInstance()
    {
        // Returns the component that Awake stored; only when no Awake has run yet does the null
        // check fill the static field here.
        if (instance == null)
        {
            instance = new SDKManager();
        }
        return instance;
    }



    #endregion

    #region 内部函数
    /// <summary>
    /// Runs before Start, so instance, the object name and Hide are all settled before init reads
    /// them.
    /// </summary>
    private void Awake()
    {
        instance = this;
        // Forces the exact object name "SDKManager" so anything that looks this object up by name
        // finds it whatever the scene calls it.
        if (this.gameObject.name != "SDKManager")
            this.gameObject.name = "SDKManager";
        // Keeps the object and its repeating banner timer alive across scene loads.
        DontDestroyOnLoad(this.gameObject);

        // Any SDK type other than AD turns every Hide-guarded bridge into a no-op; nothing here
        // sets Hide back to false, so once true it stays true.
        if (m_SDKType != SDKType.AD)
        {
            Hide = true;
        }
        // AndroidJavaClass only works in an Android player, so the editor and other platforms are
        // hidden too.
        if (Application.platform != RuntimePlatform.Android)
        {
            Hide = true;
        }
    }

    /// <summary>
    /// Polls for the quit key every frame, but only while UpdateToQuit is enabled in the inspector.
    /// </summary>
    private void Update()
    {
        if (UpdateToQuit)
        {
            // On Android, Unity reports the hardware back button as KeyCode.Escape.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Quit_Unity();
            }
        }
    }

    /// <summary>
    /// A full sequence of init bridge calls; it reads m_Data[0] through m_Data[5], so
    /// Multiple_ADdata would need at least six entries.
    /// </summary>
    private void Demo1()
    {
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[0].ADID, Multiple_ADdata.m_Data[0].OPENID, 1, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[1].ADID, Multiple_ADdata.m_Data[1].OPENID, 2, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[2].ADID, Multiple_ADdata.m_Data[2].OPENID, 3, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[3].ADID, Multiple_ADdata.m_Data[3].OPENID, 4, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[4].ADID, Multiple_ADdata.m_Data[4].OPENID, 5, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[5].ADID, Multiple_ADdata.m_Data[5].OPENID, 6, -1);
        UInitNativeInterstitialAd("00000", "0000", 1, -1);
        UInitNativeInterstitialAd2("", "", 1, -1);
        UInitBanner("00000", "0000", 0, -1);
        // The EventTypeCode values are strings parsed to int here; a non-numeric value throws
        // FormatException.
        UInitReward("", "", int.Parse(EventTypeCode._eventCodeIndex2), -1);
        UInitInterstitialAd("00000", "000", 1, -1);
        UInitInterstitialAd2("mosad", "000", 1, -1);
        // Called after UInitInterstitialAd2 with the same adId string as that call.
        initInterstitialAd2_Over("mosad");
        UInitBanner("00000", "0000", 0, -1);
        UInitReward("", "", int.Parse(EventTypeCode._eventCodeIndex2), -1);
        
    }
     /// <summary>
     /// Runs after Awake, so init sees the final Hide value.
     /// </summary>
     void Start()
    {
        init();
    }
    public void init()
    {
        // Returning here also skips the banner timer and the opening ad coroutine below, so
        // nothing at all is scheduled when hidden.
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

             // Stored in the static type field, which AdShowRequest_Unity later compares against
             // the channel list; until this runs, type is null and matches no channel.
             type = GetChannel();

            //多广告平台接口
            if (type == "oppo")
            {
                //多原生平台插屏
                UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[0].ADID, Multiple_ADdata.m_Data[0].OPENID, 1, -1);
                // Slots 1 to 4 come from m_Data[0] to m_Data[3], so this branch needs at least
                // four entries in Multiple_ADdata.
                UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[1].ADID, Multiple_ADdata.m_Data[1].OPENID, 2, -1);
                UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[2].ADID, Multiple_ADdata.m_Data[2].OPENID, 3, -1);
                UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[3].ADID, Multiple_ADdata.m_Data[3].OPENID, 4, -1);


                //视频看完奖励
                UInitReward("115369", "2808", int.Parse(EventTypeCode._eventCodeIndex5), -1);

                // Reward setup passes a parsed event code as param, like the call above it, so
                // each reward slot is keyed by an EventTypeCode number.
                UInitReward("115370", "2808", int.Parse(EventTypeCode._eventCodeIndex10), -1);
                UInitNativeBanner("115394" , "2811", 1, 300);
            }
            else if (type == "vivo")
            {
            }
            else if (type == "糖果")
            {
            }
            else if (type == "瞬玩")
            {
                // This branch and the following ones, up to the last, run the same three setup
                // calls: banner, full-screen video, interstitial; they are the channels that
                // AdShowRequest_Unity reroutes from ID 2 to full-screen video.
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "易用汇")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "2345")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "锤子")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "聚丰")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "7723")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "酷比")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "233")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "7723分")
            {
                UInitBanner("00000", "7887", 1, -1);
                UInitFullScreenVideo("00000", "7888", 2, -1);
                UInitInterstitialAd("00000", "7889", 1, -1);
            }
            else if (type == "美图")
            {
                // Login and then verification, both passing the activity to the Java side, instead
                // of ad setup.
                ULoginByMeiTu();
                UVerifiedInfoByMeiTu();
            }
        }

        if (isShowBannerTen)
        {
            // InvokeRepeating finds the method by its string name, so renaming
            // ShowAdvertisingBannerTen silently stops the timer; first call at 30 s, then at 60 s,
            // 90 s and so on.
            InvokeRepeating("ShowAdvertisingBannerTen", 30.0f, 30.0f);
        }

        // The opening request runs as a coroutine so it can wait before showing.
        StartCoroutine(startShowAdvertising(ShowAdvertisingCode._CHAPING));
    }

    /// <summary>
    /// 游戏开始展示Banner
    /// </summary>
    /// <returns></returns>
    public IEnumerator startShowAdvertising(ShowAdvertisingCode showAdvertising = ShowAdvertisingCode._CHAPING)
    {
        // Waits 1.5 s of scaled game time after init before the first request.
        yield return new WaitForSeconds(1.5f);
        // Format 1 with ID 0 goes to the banner branch of AdShowRequest_Unity (native or plain,
        // per isNativeBanner).
        AdShowRequest_Unity(1, 0, "");
        debugLog("开始游戏弹出插屏");
    }

    /// <summary>
    /// 自定义debug
    /// </summary>
    /// <param name="str">自定义语句</param>
    private void debugLog(string str)
    {
       // Logs at error level so messages stand out; when isDebugLog is off nothing is written.
       if(isDebugLog)
        {
            Debug.LogError(str);
        }
    }

    /// <summary>
    /// 广告暂停40秒
    /// </summary>
    public void ShowAdvertising40()
    {
        // Format 2, ID 2: for the channels listed in AdShowRequest_Unity this becomes format 4 and
        // calls UShowFullScreenVideo(2); otherwise it shows the interstitial chosen by m_ADType
        // with ID 2.
        AdShowRequest_Unity(2, 2, "");
    }

    /// <summary>
    /// 定时展示Banner
    /// </summary>
    private void ShowAdvertisingBannerTen()
    {
        // Target of the 30-second InvokeRepeating; it makes the same banner request as the opening
        // coroutine.
        AdShowRequest_Unity(1, 0, "");
    }
    /// <summary>
    /// 展示广告
    /// </summary>
    /// <param name="showAdvertising">广告类型枚举</param>
    /// <param name="AdvertisingID">广告ID</param>
    /// <param name="str">debug信息(可为空)</param>
    /// <param name="eventTypeCodeRewardADSCod">视频广告播放完回调索引值(不是事件类型，默认不传自动查询广告ID回调奖励)</param>
    public void ShowAdvertising(ShowAdvertisingCode showAdvertising, string AdvertisingID, string str = "", EventTypeCodeRewardADSCode eventTypeCodeRewardADSCod = EventTypeCodeRewardADSCode.NONE)
    {
        // Only ID "10" arms a reward target; for example ShowAdvertising(code, "10", "",
        // _eventRewardCodeIndex3) stores Index3, and a later onAdClick("10") broadcasts
        // _eventCodeIndex103.
        if(AdvertisingID == "10")
        {
            rewardADS = eventTypeCodeRewardADSCod;
        }
        else
        {
            // Any other ID clears the target, so a reward armed by an earlier call cannot fire
            // after a different ad.
            rewardADS = EventTypeCodeRewardADSCode.NONE;
        }
        // The enum value becomes the numeric format; int.Parse throws FormatException for a
        // non-numeric or empty ID, before the log line runs.
        AdShowRequest_Unity((ushort)showAdvertising, int.Parse(AdvertisingID), "");
        debugLog(str);

    }
    /// <summary>
    /// 获得渠道
    /// </summary>
    /// <returns>返回渠道值</returns>
    public string GetChannel()
    {
        // When hidden, returns an empty string without touching Java.
        if (Hide)
        {
            return "";
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Asks the activity's UChannel method for the channel string that init branches on.
            return jo.Call<string>("UChannel", new object[] { });
        }
    }

    //插屏广告显示隐藏
    public bool InterstitialAdHide(int param)
    {
        // Reports false without asking Java when the bridges are hidden.
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isInterstitialAdHide", param);
        }
    }

    //插屏广告平台2显示隐藏
    public bool InterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // A missing activity also reports false instead of calling through a null object.
            if (null == jo)
            {
                return false;
            }
            return jo.Call<bool>("isInterstitialAdHide2", adId, param);
        }
    }

    //原生插屏广告显示隐藏
    public bool isNativeInterstitialAdHide(int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isNativeInterstitialAdHide", param);
        }
    }

    //原生插屏广告平台2显示隐藏
    public bool isNativeInterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isNativeInterstitialAdHide2", adId, param);
        }
    }



    //jar包方法调用
    //激励视频广告播放完成返回
    public bool isRewardHide(int param)
    {
        // This one has no Hide check and calls the activity directly.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isRewardHide", param);
        }
    }
    public void UNativeLink()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                // Passes the activity itself as the argument to the Java method.
                jo.Call("UNativeLink", jo);
            }
        }
    }
    public void ULogin()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Calls ULogin with no arguments; ULoginByMeiTu calls the same method name with the
            // activity as argument.
            jo.Call("ULogin");
        }
    }
    public void UVerifiedInfo()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Same pattern as ULogin: no argument, no Hide check.
            jo.Call("UVerifiedInfo");
        }
    }
    public void ULoginByMeiTu()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Used by init's last channel branch; the activity is passed explicitly.
            jo.Call("ULogin", jo);
        }
    }
    public void UVerifiedInfoByMeiTu()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UVerifiedInfo", jo);
        }
    }
    public void UPopularize()
    {
        // Guarded by Hide like the other show and setup bridges.
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UPopularize");
        }
    }
    /// <summary>
    /// Private, and not called from this class's init.
    /// </summary>
    private void UShowSplashAd()
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UShowSplashAd");
        }
    }
    /// <summary>
    /// Setup bridges share one argument order: activity, adId, openId, then gravity or param, then
    /// limit; it must match the Java method's signature.
    /// </summary>
    private void UInitNativeBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeBanner", jo, adId, openId, gravity, limit);
        }
    }

    /// <summary>
    /// Setup for the first interstitial source; later shown by format 2 when m_ADType is NORMAL_1.
    /// </summary>
    private void UInitInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// Setup for the second interstitial source, whose show methods take an ad id string before the
    /// number.
    /// </summary>
    private void UInitInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitInterstitialAd2", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// Setup for the first native interstitial source.
    /// </summary>
    private void UInitNativeInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// Setup for the second native interstitial source.
    /// </summary>
    private void UInitNativeInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeInterstitialAd2", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// Takes only the ad id, with no activity argument, unlike the other setup bridges.
    /// </summary>
    private void initInterstitialAd2_Over(string adId)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("initInterstitialAd2_Over", adId);
        }
    }

    /// <summary>
    /// Sets up a reward video slot; param is the slot number that UShowReward later receives as its
    /// ID.
    /// </summary>
    private void UInitReward(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitReward", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// Sets up the full-screen video that format 4 shows.
    /// </summary>
    private void UInitFullScreenVideo(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitFullScreenVideo", jo, adId, openId, param, limit);
        }
    }


    /// <summary>
    /// Sets up the banner that format 1 shows when isNativeBanner is false.
    /// </summary>
    private void UInitBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitBanner", jo, adId, openId, gravity, limit);
        }
    }

    /// <summary>
    /// The adId array reaches Java as a string array, one entry per ad source in the slot.
    /// </summary>
    private void UInitMultipleNativeInterstitialAd(string[] adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitMultipleNativeInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// Same Java calls as format 2 of AdShowRequest_Unity, but the caller chooses the ad type and
    /// the ad id string for the second-source variants.
    /// </summary>
    private void ShowinitInterstitialAd(ADType AD_TYPE , int Parm,string ADID="")
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                // An ADType value outside these five cases makes no call.
                switch (AD_TYPE)
                {
                    case ADType.NORMAL_1:
                        jo.Call("UShowInterstitialAd",Parm);
                        break;
                    case ADType.NORMAL_2:
                        jo.Call("UShowInterstitialAd2",ADID, Parm);
                        break;
                    case ADType.NATIVE_1:
                        jo.Call("UShowNativeInterstitialAd",Parm);
                        break;
                    case ADType.NATIVE_2:
                        jo.Call("UShowNativeInterstitialAd2",ADID, Parm);
                        break;
                    case ADType.NATIVE_MUL:
                        jo.Call("UShowMultipleNativeInterstitialAd",Parm);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 广告展示接口
    /// </summary>
    /// <param name="Type">广告格式</param>
    /// <param name="ID">广告ID</param>
    /// <param name="AD_ID">暂未使用 </param>
    public void AdShowRequest_Unity(ushort Type, int ID = 0, string AD_ID = "")
    {
        // Every ad show path ends here, so a hidden manager ignores all show requests.
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                // For these channels a request with ID 2 is rerouted to format 4; for example (2,
                // 2) becomes UShowFullScreenVideo(2).
                if (type == "瞬玩" || type == "易用汇" || type == "2345" || type == "锤子" || type == "聚丰" || type == "7723" || type == "酷比" || type=="233"|| type=="7723分")
                {
                    //自己开发的广告层-插屏类型
                    if (ID == 2)
                        Type = 4;
                }
               
                // Format 1: banner; isNativeBanner picks the native or the plain banner method.
                if (Type == 1)
                {
                    if (isNativeBanner)
                    {
                        jo.Call("UShowNativeBanner");
                    }
                    else
                    {
                        jo.Call("UShowBanner");
                    }
                }
                else if (Type == 2)
                {
                    //统一方法ShowAdvertising
                    switch (m_ADType)
                    {
                        // Format 2: interstitial, chosen by the static m_ADType (NORMAL_1 by
                        // default); the second-source variants pass a fixed string before the ID.
                        case ADType.NORMAL_1:
                            jo.Call("UShowInterstitialAd", ID);
                            break;
                        case ADType.NORMAL_2:
                            jo.Call("UShowInterstitialAd2", "HaoYouKuaiBao", ID);
                            break;
                        case ADType.NATIVE_1:
                            jo.Call("UShowNativeInterstitialAd", ID);
                            break;
                        case ADType.NATIVE_2:
                            jo.Call("UShowNativeInterstitialAd2", " ", ID);
                            break;
                        case ADType.NATIVE_MUL:
                            jo.Call("UShowMultipleNativeInterstitialAd", ID);
                            break;
                    }
                }
                else if (Type == 3)
                {
                    // Format 3: reward video for the slot given by ID.
                    jo.Call("UShowReward", ID);
                }
                else if (Type == 4)
                {
                    // Format 4: full-screen video, reached either directly or through the ID 2
                    // reroute above.
                    jo.Call("UShowFullScreenVideo", ID);
                }
                else
                {
                    // Any other format, such as 0 or 5, only prints a message.
                    print("=========>>>>>>AdTypeUnknown" + Type);
                }
            }

        }
    }

    /// <summary>
    /// Hide-guarded and null-guarded like the other bridges.
    /// </summary>
    private void showToast(string msg)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null == jo)
            {
                return;
            }
            jo.Call("showToast", msg);
        }
    }

    /// <summary>
    /// Prints, then asks Unity to quit; this is what the back key in Update triggers.
    /// </summary>
    public void Quit_Unity()
    {
         print("SDKQuit");
         Application.Quit();
    }

    // SDK渠道类型进行调用
    public void Quit_UnityByType()
    {
        // AD type quits at once without printing; other types go through Quit_Unity, so both paths
        // end in Application.Quit.
        if (m_SDKType == SDKType.AD)
        {
            Application.Quit();
            return;
        }
        this.Quit_Unity();
    }

    /// <summary>
    /// This handler and the next three take the same object argument as onAdClick but do nothing
    /// with it.
    /// </summary>
    private void onAdReady(object obj)
    {
    }

    private void onAdClose(object obj)
    {
    }

    private void onAdShow(object obj)
    {
    }

    private void onAdFailed(object obj)
    {
    }

    private void onAdClick(object obj)
    {
        print("onAdClick===" + obj);
        // The value is printed before the null check, so a null argument still logs.
        if (null == obj)
        {
            return;
        }
        // The as cast yields null for a non-string argument, which matches no case; only "10" does
        // any work.
        switch (obj as string)
        {
            case "1":
                break;
            case "2":
                break;
            case "3":
                break;
            case "4":
                break;
            case "5":
                break;
            case "6":
                break;
            case "7":
                break;
            case "8":
                break;
            case "9":
                break;
            case "10":
                // Pays out whatever reward target ShowAdvertising stored for ID "10".
                disposeRewardCall();
                break;
        }
    }

    /// <summary>
    /// 详情参考EventTypeCode 渠道回调广告视频播完，传入相关回调需要进行的操作值
    /// </summary>
    private void disposeRewardCall()
    {
        // Maps stored reward codes 1 to 9 onto broadcasts 101 to 109; for example
        // _eventRewardCodeIndex5 broadcasts _eventCodeIndex105.
        switch (rewardADS)
        {
            case EventTypeCodeRewardADSCode.NONE:
                // NONE means no ID "10" request armed a target, so only a debug line is written.
                debugLog("传入回调方法索引为:NONE");
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex101);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex2:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex102);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex3:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex103);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex4:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex104);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex5:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex105);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex6:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex106);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex7:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex107);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex8:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex108);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex9:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex109);
                break;
            // Codes 10 and 11 match but broadcast nothing.
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex10:
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex11:
                break;
        }
    }

    private void onShowMsg(object obj)
    {
        print("onShowMsg===" + obj);
        if (null == obj)
        {
            return;
        }
        // Expects "code_flag" text; "3_1" splits into ["3", "1"].
        string[] args = (obj as string).Split('_');
        // Anything that does not split into exactly two parts, such as "3" or "3_1_2", is ignored.
        if (args == null || args.Length != 2)
        {
            return;
        }
        // Only a flag of "1" goes on; "3_0" stops here.
        if (args[1] != "1")
        {
            return;
        }
        // Each code has a case, but no case takes any action.
        switch (args[0])
        {
            case "1":
                break;
            case "2":
                break;
            case "3":
                break;
            case "4":
                break;
            case "5":
                break;
            case "6":
                break;
            case "7":
                break;
            case "8":
                break;
            case "9":
                break;
            case "10":
                break;
        }
    }
    #endregion
}
