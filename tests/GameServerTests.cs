// The game-server path: GameSession and SessionHelper over the IceManager stand-in (stubs/IceManager),
// whose plain game server answers each operation from a reply file in the folder ice.config names.
using System;
using System.Collections;
using System.IO;
using System.Text;
using com.GardeVan.Protocol;
using Ice;
using UnityEngine;
using Xunit;

public class GameServerTests : IDisposable
{
    /// <summary>
    /// A new name for each instance, so one test never reads another's reply files.
    /// </summary>
    readonly string storage = Path.Combine(Path.GetTempPath(), "gameserver-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Saved at construction so Dispose can put the host's path back for the next test.
    /// </summary>
    readonly string persistentDataPath = UnityHost.PersistentDataPath;

    public GameServerTests()
    {
        Directory.CreateDirectory(Path.Combine(storage, "replies"));
        File.WriteAllText(Path.Combine(storage, "ice.config"), "IceManager.ReplyDir = replies\n");
        UnityHost.PersistentDataPath = storage;   // ProjectSystem.StorageDir, where GameSession finds ice.config
    }

    public void Dispose()
    {
        UnityHost.PersistentDataPath = persistentDataPath;
        // Recursive, so the config and every reply file written by the test go with the folder.
        Directory.Delete(storage, true);
    }

    void ReplyFile(string name, string text)
    {
        // Written without a byte-order mark, so the file begins with its first line's text.
        File.WriteAllText(Path.Combine(storage, "replies", name + ".txt"), text, new UTF8Encoding(false));
    }

    // Connects as the login does, then runs the session's first step (setCallback, getRole).
    GameSession Connect()
    {
        // Written before connecting, because the first step's getRole is answered from it; its
        // proxy line gives the session its role proxy.
        ReplyFile("getRole", "proxy role\n");
        GameSession session = GameSession.Instance;
        session.server = new ServerInfo { IP = "127.0.0.1", Port = 4063 };
        session.uid = "tester";
        session.token = "secret";
        session.connect();
        // connect only starts the connection, and the state reaches Connected on later host steps,
        // so the test runs frames until then and fails after 10.
        Assert.Equal(GameSession.State.Connecting, session.state);
        Assert.True(UnityHost.RunUntil(() => session.state == GameSession.State.Connected, 10));

        string error = null;
        // The first step is a coroutine that is stepped here by hand, with one host step between
        // moves; any tip it reports is kept as the error.
        IEnumerator init = session.InitGameSession(tips => error = tips);
        while (init.MoveNext())
            UnityHost.Step();
        Assert.Null(error);
        Assert.NotEqual(IntPtr.Zero, session.role._p);   // the proxy getRole answered
        return session;
    }

    // Sends an operation on the copy facet, as PvESession does, and reads the reply with read.
    AsyncTask Invoke(GameSession session, string operation, Action<BasicStream> read, ExceptionCallback failed = null)
    {
        AsyncTask task = GameSession.CreateAsyncTask(operation, 0);
        ObjectPrx copy = session.role.ice_facet("copy");
        task.prepare = stream =>
        {
            // The one int argument the operation carries; the proxy returned is the target the
            // task sends it to.
            stream.writeInt(1);
            return copy;
        };
        task.eventResponse = stream => read(stream);
        // With no handler given, a failure is dropped here, and the test judges it by the task's
        // status.
        task.eventException = failed ?? (ex => { });
        task.beginInvoke();
        Assert.True(UnityHost.RunUntil(() => task.IsCompleted, 10));
        return task;
    }

    [Fact]
    public void ConnectsAndDecodesTheBigCopyViewFromItsReplyFile()
    {
        // Fields in the order BigCopyView reads them; the # lines label the parts, and the
        // trailing empty string ends the file with a newline.
        ReplyFile("copy.getBigCopyView", string.Join("\n",
            "# copyJunior: one copy",
            "size 1", "int 101", "int 3",
            "short 2", "short 5", "int 0", "bool true", "string 张飞 Zhang Fei", "int 12", "int 1", "string 05:00", "int 6",
            "# copySenior, copyTop: none",
            "size 0", "size 0",
            "int 7", ""));
        GameSession session = Connect();

        BigCopyView view = null;
        AsyncTask task = Invoke(session, "getBigCopyView", stream =>
        {
            view = new BigCopyView();
            view.__read(stream);
        });

        Assert.Equal(AsyncTask.Status.Response, task.status);
        CopyDetail copy = Assert.Single(view.copyJunior);
        Assert.Equal(101, copy.copyId);
        Assert.Equal(3, copy.star);
        Assert.Equal(2, copy.smallView.challengeTime);
        Assert.Equal(5, copy.smallView.maxTime);
        Assert.True(copy.smallView.hasAllStar);
        Assert.Equal("张飞 Zhang Fei", copy.smallView.firstAllStar);
        Assert.Equal(12, copy.smallView.firstAllStarLvl);
        Assert.Equal("05:00", copy.smallView.refreshTime);
        Assert.Equal(6, copy.smallView.needMilitaryOrder);
        Assert.Empty(view.copySenior);
        Assert.Empty(view.copyTop);
        Assert.Equal(7, view.buff);
    }

    [Fact]
    public void AUserExceptionReplyReachesTheTaskAsTheProtocolException()
    {
        // An exception reply names the protocol exception's type id, followed by its fields, here
        // only the reason string.
        ReplyFile("copy.levyCopy", "exception ::com::GardeVan::Protocol::NoteException\nstring 军令不足\n");
        GameSession session = Connect();

        Ice.Exception failure = null;
        AsyncTask task = Invoke(session, "levyCopy", stream => Assert.Fail("the reply is an exception"), ex => failure = ex);

        Assert.Equal(AsyncTask.Status.Exception, task.status);
        NoteException note = Assert.IsType<NoteException>(failure);
        Assert.Equal("军令不足", note.reason);
        // The tip the session gives for this exception is its reason.
        Assert.Equal("军令不足", session.GetExceptionTips(note));
    }

    [Fact]
    public void SizesStringsAndEnumsTakeTheirEncodedWidths()
    {
        ReplyFile("copy.widths", string.Join("\n",
            "size 254", "size 255", "string", "string 关卡", "enum 100 126", "enum 300 127", "enum 7 32767", "long -2", ""));
        GameSession session = Connect();

        // each value read, then how far into the reply the stream then is
        var read = new System.Collections.Generic.List<object>();
        AsyncTask task = Invoke(session, "widths", stream =>
        {
            int start = stream.pos();
            Action<object> add = value => { read.Add(value); read.Add(stream.pos() - start); };
            add(stream.readSize());
            add(stream.readSize());
            add(stream.readString());
            add(stream.readString());
            add(stream.readEnum(126));
            add(stream.readEnum(127));
            add(stream.readEnum(32767));
            add(stream.readLong());
            read.Add(stream.size() - stream.pos());
        });

        Assert.Equal(AsyncTask.Status.Response, task.status);
        // Traced: size 254 fits one byte (1), while 255 needs a marker byte plus four more (6).
        // The empty string is one size byte (7), and 关卡, six UTF-8 bytes plus its size, ends at
        // 14. An enum read with limit 126 takes one byte (15), 127 a short (17) and 32767 an int
        // (21). The long takes eight (29), leaving 0.
        Assert.Equal(new object[] { 254, 1, 255, 6, "", 7, "关卡", 14, 100, 15, 300, 17, 7, 21, -2L, 29, 0 }, read);
    }

    [Fact]
    public void ReadingPastTheEndYieldsZeroValuesAndANegativeSizeFails()
    {
        // Holds a single int, so every read after the first runs past the end.
        ReplyFile("copy.short", "int 5\n");
        ReplyFile("copy.negative", "size -1\n");
        GameSession session = Connect();

        var read = new System.Collections.Generic.List<object>();
        AsyncTask task = Invoke(session, "short", stream =>
        {
            read.Add(stream.readInt());
            read.Add(stream.readInt());
            read.Add(stream.readString());
            read.Add(stream.readSeq<CopyDetail>().Length);
            read.Add(stream.readBool());
            read.Add(stream.size() - stream.pos());
        });
        Assert.Equal(AsyncTask.Status.Response, task.status);
        // Past the end, reads yield zero values: 0, an empty string, an empty sequence and false,
        // with nothing left to read.
        Assert.Equal(new object[] { 5, 0, "", 0, false, 0 }, read);

        // no reply file: an empty reply
        BigCopyView view = null;
        task = Invoke(session, "getBigCopyView", stream =>
        {
            view = new BigCopyView();
            view.__read(stream);
        });
        Assert.Equal(AsyncTask.Status.Response, task.status);
        Assert.Empty(view.copyJunior);
        Assert.Equal(0, view.buff);

        Ice.Exception failure = null;
        // A sequence size of -1 cannot be read, so the task ends in the exception handler with
        // UnmarshalOutOfBoundsException rather than a response.
        task = Invoke(session, "negative", stream => stream.readSeq<CopyDetail>(), ex => failure = ex);
        Assert.Equal(AsyncTask.Status.Exception, task.status);
        Assert.IsType<UnmarshalOutOfBoundsException>(failure);
    }

    // Dispose, which the finalizer calls too, frees the stream's native side once and leaves no handle behind.
    [Fact]
    public void DisposingAnOutputStreamReleasesItsNativeStream()
    {
        OutputStream stream = Connect().createOutStream();
        stream.writeInt(1);
        stream.Dispose();
        Assert.Equal(IntPtr.Zero, stream._p);
        // A second Dispose on a stream already released must do nothing more and must not throw.
        stream.Dispose();
    }
}
