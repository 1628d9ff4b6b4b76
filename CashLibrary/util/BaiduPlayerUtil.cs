using System;
using System.IO;
using System.Media;
using System.Net;
using CashLibrary.Util;

namespace CashLibrary.util
{
    /// <summary>
    /// 百度在线语音合成：取 WAV 后用 SoundPlayer 播放 loop 遍
    /// </summary>
    public class BaiduPlayerUtil
    {
        public const string TTS_URL = "http://tsn.baidu.com/text2audio";
        public const string TOKEN = "YOUR_TTS_TOKEN";

        public static void play(string text, int loop, int spd, int vol, int per)
        {
            try
            {
                string url = TTS_URL + "?tex=" + Uri.EscapeDataString(text) + "&spd=" + spd + "&vol=" + vol + "&per=" + per
                    + "&aue=6&lan=zh&ctp=1&cuid=" + Uri.EscapeDataString(Environment.MachineName) + "&tok=" + TOKEN;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 10000;
                MemoryStream wav = new MemoryStream();
                using (WebResponse response = request.GetResponse())
                {
                    if (!response.ContentType.StartsWith("audio"))
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            LogUtil.WriteLog("语音合成失败：" + reader.ReadToEnd());
                        return;
                    }
                    response.GetResponseStream().CopyTo(wav);
                }
                for (int i = 0; i < loop; i++)
                {
                    wav.Position = 0;   // Mono 的 SoundPlayer 重复 PlaySync 只播出一部分，每遍新建
                    new SoundPlayer(wav).PlaySync();
                }
            }
            catch (Exception e)
            {
                LogUtil.WriteLog("语音播放失败：" + text, e);
            }
        }
    }
}
