// Stand-in for the Apollo voice SDK (ApolloVoice_lib : IApolloVoice): the voice service for short voice messages.
// There is no microphone: a recording is a silent WAV (8000 bytes a second) as long as the record time. "Uploading"
// copies it into a store folder shared by the players on this machine (apollo-voice under the temp folder) under a
// generated file id; "downloading" copies it back from there by id; playing keeps the play state busy for the
// file's duration. Upload and download need the auth key from the game server (_SetAuthkey).
// Methods return 0 when done and -1 on a wrong call; the states: 0 done/idle, 11 busy, 405 server failure.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

public interface IApolloVoice
{
    int _CreateApolloVoiceEngine(string appId, string openId);
    int _DestoryApolloVoiceEngine();
    int _SetMode(int mode);
    int _SetAuthkey(byte[] authKey, int len);
    int _SetServiceInfo(int ip0, int ip1, int ip2, int ip3, int port, int timeout);
    int _StartRecord(string path);
    int _StopRecord(bool autoSend);
    int _SendRecFile(string path);
    int _GetVoiceUploadState();
    int _GetFileID(byte[] fileId);
    int _DownloadVoiceFile(string path, string fileId, bool autoPlay);
    int _GetVoiceDownloadState();
    int _PlayFile(string path);
    int _GetPlayFileState();
    int _StopPlayFile();
    int _Pause();
    int _Resume();
}

public class ApolloVoice_lib : IApolloVoice
{
    public const int STATE_DONE = 0;
    public const int STATE_BUSY = 11;
    public const int STATE_SERVER_FAIL = 405;
    private const int BYTES_PER_SECOND = 8000;

    private static readonly Stopwatch clock = Stopwatch.StartNew();

    private bool created;
    private byte[] authKey;
    private string recordPath;
    private double recordStart;
    private volatile int uploadState = STATE_DONE;
    private volatile int downloadState = STATE_DONE;
    private string fileId = "";
    private double playEnd;
    private double pausedAt = -1;

    // 存放语音文件的"服务器"目录
    private static string StorePath
    {
        get { return Path.Combine(Path.GetTempPath(), "apollo-voice"); }
    }

    private static double Now
    {
        get { return clock.Elapsed.TotalSeconds; }
    }

    public int _CreateApolloVoiceEngine(string appId, string openId)
    {
        created = true;
        return 0;
    }

    public int _DestoryApolloVoiceEngine()
    {
        created = false;
        authKey = null;
        recordPath = null;
        playEnd = 0;
        return 0;
    }

    public int _SetMode(int mode)
    {
        return created ? 0 : -1;
    }

    public int _SetAuthkey(byte[] key, int len)
    {
        if (!created || key == null || len <= 0 || len > key.Length)
            return -1;
        authKey = new byte[len];
        Array.Copy(key, authKey, len);
        return 0;
    }

    public int _SetServiceInfo(int ip0, int ip1, int ip2, int ip3, int port, int timeout)
    {
        return created ? 0 : -1;
    }

    public int _StartRecord(string path)
    {
        if (!created || string.IsNullOrEmpty(path) || recordPath != null)
            return -1;
        recordPath = path;
        recordStart = Now;
        return 0;
    }

    // 写一段静音 WAV，长度随录音时间
    public int _StopRecord(bool autoSend)
    {
        if (recordPath == null)
            return -1;
        string path = recordPath;
        recordPath = null;
        int dataLength = (int)((Now - recordStart) * BYTES_PER_SECOND);
        try
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + dataLength);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(BYTES_PER_SECOND);
                w.Write(BYTES_PER_SECOND);
                w.Write((short)1);
                w.Write((short)8);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(dataLength);
                byte[] silence = new byte[dataLength];
                Array.Fill(silence, (byte)128);
                w.Write(silence);
            }
        }
        catch (IOException)
        {
            return -1;
        }
        return autoSend ? _SendRecFile(path) : 0;
    }

    public int _SendRecFile(string path)
    {
        if (!created || uploadState == STATE_BUSY || !File.Exists(path))
            return -1;
        uploadState = STATE_BUSY;
        byte[] key = authKey;
        Task.Run(() =>
        {
            if (key == null)
            {
                uploadState = STATE_SERVER_FAIL;
                return;
            }
            try
            {
                string id = Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(StorePath);
                File.Copy(path, Path.Combine(StorePath, id), true);
                fileId = id;
                uploadState = STATE_DONE;
            }
            catch (IOException)
            {
                uploadState = STATE_SERVER_FAIL;
            }
        });
        return 0;
    }

    public int _GetVoiceUploadState()
    {
        return uploadState;
    }

    // 上次上传的文件 id，ASCII，其余补 0
    public int _GetFileID(byte[] buffer)
    {
        byte[] id = Encoding.ASCII.GetBytes(fileId);
        if (buffer == null || buffer.Length < id.Length)
            return -1;
        Array.Clear(buffer, 0, buffer.Length);
        id.CopyTo(buffer, 0);
        return 0;
    }

    public int _DownloadVoiceFile(string path, string id, bool autoPlay)
    {
        if (!created || downloadState == STATE_BUSY || string.IsNullOrEmpty(path) || string.IsNullOrEmpty(id))
            return -1;
        downloadState = STATE_BUSY;
        byte[] key = authKey;
        Task.Run(() =>
        {
            string stored = Path.Combine(StorePath, Path.GetFileName(id));
            try
            {
                if (key == null || !File.Exists(stored))
                {
                    downloadState = STATE_SERVER_FAIL;
                    return;
                }
                File.Copy(stored, path, true);
                downloadState = STATE_DONE;
                if (autoPlay)
                    _PlayFile(path);
            }
            catch (IOException)
            {
                downloadState = STATE_SERVER_FAIL;
            }
        });
        return 0;
    }

    public int _GetVoiceDownloadState()
    {
        return downloadState;
    }

    // 播放：时长取自 WAV 头里的数据长度和每秒字节数
    public int _PlayFile(string path)
    {
        if (!created || !File.Exists(path))
            return -1;
        try
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                r.BaseStream.Seek(28, SeekOrigin.Begin);
                int bytesPerSecond = r.ReadInt32();
                r.BaseStream.Seek(40, SeekOrigin.Begin);
                int dataLength = r.ReadInt32();
                if (bytesPerSecond <= 0)
                    return -1;
                playEnd = Now + (double)dataLength / bytesPerSecond;
            }
        }
        catch (IOException)
        {
            return -1;
        }
        return 0;
    }

    public int _GetPlayFileState()
    {
        double now = pausedAt >= 0 ? pausedAt : Now;
        return now < playEnd ? STATE_BUSY : STATE_DONE;
    }

    public int _StopPlayFile()
    {
        playEnd = 0;
        return 0;
    }

    public int _Pause()
    {
        if (pausedAt < 0)
            pausedAt = Now;
        return 0;
    }

    public int _Resume()
    {
        if (pausedAt >= 0)
        {
            playEnd += Now - pausedAt;
            pausedAt = -1;
        }
        return 0;
    }
}
