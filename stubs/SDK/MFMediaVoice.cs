// Stand-in for the platform SDK's voice chat, the Java class com.lormevel.xsanguo.voice.MFMediaVoice that UIUtils
// calls through AndroidJavaClass (startRecording, stopRecording, startPlayVoice, stopPlayVoice). There is no
// microphone or speaker: a recording is a file the stand-in keeps under the app's persistent folder (voice/), holding
// its channel and how long it lasted; sending it reports the upload, and playing it takes that long. Its answers reach
// the game as the platform's messages do, as Unity messages to the scene object "VoiceCallBack": OnVoiceUploadSuc
// ("<file>|<seconds>|<channel>"), OnVoicePlayComplete(<file>) and OnVoiceTips(<tip>) for a recording too short to
// send or a file it cannot play.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace com.lormevel.xsanguo.voice
{
    public class MFMediaVoice
    {
        /// <summary>A recording shorter than this is not sent.</summary>
        public const float MIN_SECONDS = 1f;

        static string recordingChannel;
        static float recordingStart;
        static Player player;

        public static void startRecording(string channelAndTargetId)
        {
            recordingChannel = channelAndTargetId ?? string.Empty;
            recordingStart = Time.realtimeSinceStartup;
        }

        /// <summary>Ends the recording; send keeps it and reports its upload, otherwise it is dropped.</summary>
        public static void stopRecording(bool send)
        {
            if (recordingChannel == null)
                return;
            float seconds = Time.realtimeSinceStartup - recordingStart;
            string channel = recordingChannel;
            recordingChannel = null;
            if (!send)
                return;
            if (seconds < MIN_SECONDS)
            {
                Send("OnVoiceTips", "说话时间太短");
                return;
            }
            string dir = Path.Combine(Application.persistentDataPath, "voice");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "voice" + (Directory.GetFiles(dir).Length + 1) + ".amr");
            string length = seconds.ToString("0.0", CultureInfo.InvariantCulture);
            File.WriteAllText(file, channel + "\n" + length + "\n");
            Send("OnVoiceUploadSuc", file + "|" + length + "|" + channel);
        }

        public static void startPlayVoice(string filename)
        {
            string[] lines = File.Exists(filename) ? File.ReadAllLines(filename) : new string[0];
            float seconds;
            if (lines.Length < 2 || !float.TryParse(lines[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                Send("OnVoiceTips", "语音文件不存在");
                return;
            }
            stopPlayVoice();
            if (player == null)
            {
                GameObject go = new GameObject("MFMediaVoice");
                UnityEngine.Object.DontDestroyOnLoad(go);
                player = go.AddComponent<Player>();
            }
            player.file = filename;
            player.end = Time.realtimeSinceStartup + seconds;
        }

        /// <summary>Stops the message playing, which ends as if it had played out.</summary>
        public static void stopPlayVoice()
        {
            if (player != null && player.file != null)
                player.Complete();
        }

        static void Send(string message, string value)
        {
            GameObject target = GameObject.Find("VoiceCallBack");
            if (target != null)
                target.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>The message playing: its file and the time it ends.</summary>
        public class Player : MonoBehaviour
        {
            public string file;
            public float end;

            void Update()
            {
                if (file != null && Time.realtimeSinceStartup >= end)
                    Complete();
            }

            public void Complete()
            {
                string played = file;
                file = null;
                Send("OnVoicePlayComplete", played);
            }
        }
    }
}
