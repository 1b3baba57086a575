/*
 * Runs remote calls as AsyncTask objects. A caller fills in operation, prepare and the callbacks,
 * then either queues the task with Enqueue and later starts it with DequeueAndRun, or starts it at
 * once with RunTask. beginInvoke encodes the request through prepare and passes the task itself to
 * the proxy, after which onSend, onResponse and onException move status from Begin through Sended
 * to Response or Exception. AsyncRequestQueue.Update checks the running list every frame, dropping
 * finished tasks and failing any task whose positive timeout has run out. throwException and
 * onResponse always stop the loading indicator and destroy the task's GameObject, while
 * onException destroys it only if status is still Exception after the handler runs.
 */
using UnityEngine;
using System;
using Ice;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Local exception that cancelQueuedTasks hands to each queued task; ice_name returns a fixed type
/// name.
/// </summary>
public class TaskCanceledException : Ice.LocalException
{
    public TaskCanceledException(string msg)
    {

    }

    public override string ice_name()
    {
        return "TaskCanceledException";
    }
}

/// <summary>
/// One remote call, held on a GameObject so that finishing the task can destroy it.
/// </summary>
public class AsyncTask : MonoBehaviour
{
    /// <summary>
    /// Writes the call's arguments into the stream and returns the proxy to invoke; beginInvoke
    /// calls endEncapsulation on the stream after this returns.
    /// </summary>
    public delegate Ice.ObjectPrx PrepareAction(Ice.OutputStream stream);

    /// <summary>
    /// Init is set by the constructor, Queued by Enqueue, Begin by beginInvoke, and Sended by
    /// onSend, only from Begin; Response and Exception are the final states checked by IsCompleted.
    /// </summary>
    public enum Status
    {
        Init,
        Queued,
        Begin,
        Sended,
        Response,
        Exception
    };
    public Status status;

    public string operation;

    /// <summary>
    /// RunTask compares this handle with IntPtr.Zero to decide whether the queue tracks the task.
    /// </summary>
    public IntPtr asyncResult;
    public Ice.ResponseCallback eventResponse;
    public Ice.ExceptionCallback eventException;
    public PrepareAction prepare;

    /// <summary>
    /// startTime comes from RunTask and is measured in realtimeSinceStartup seconds; with timeout
    /// left at 0 or below, Update never times the task out.
    /// </summary>
    public float startTime;
    public float timeout;
    public MFUI.Loading loading;

    public const int TASK_FLAG_SHOWLOADING = 0x1;    //请求中是否展示loading
    public const int TASK_FLAG_NODROP = 0x2;    //请求中是否允许进入Dequeue

    /// <summary>
    /// Both bits are on by default, so a task shows loading and makes CanDrop return false while it
    /// is queued, unless the caller clears these bits.
    /// </summary>
    public int flags = TASK_FLAG_SHOWLOADING | TASK_FLAG_NODROP;

    public AsyncTask()
    {
        status = Status.Init;
    }

    public bool IsCompleted
    {
        get
        {
            return status == Status.Response || status == Status.Exception;
        }
    }

    public virtual void beginInvoke()
    {
        // A disconnected session fails the task at once. asyncResult then stays zero, so RunTask does
        // not track it for timeout.
        if (GameSession.Instance.state == GameSession.State.Disconnected)
        {
            throwException(new Ice.ConnectionLostException());
            return;
        }

        status = Status.Begin;
        OutputStream stream = GameSession.Instance.createOutStream();

        ObjectPrx obj = prepare(stream);
        stream.endEncapsulation();

        asyncResult = obj.beginInvoke(operation, stream, this);

        // The indicator starts only after the call is issued, so the disconnected path above never
        // shows it.
        if ((flags & TASK_FLAG_SHOWLOADING) > 0)
            loading = MFUI.Loading.StartLoading();
    }

    public void setTimeout(float timeout)
    {
    }

    public void throwTimeout()
    {
        throwException(new Ice.TimeoutException());
    }

    /// <summary>
    /// Ends the task as failed without checking for an earlier Exception status; unlike onResponse
    /// and onException, it does not fall back to GameSession.onSessionException when eventException
    /// is null.
    /// </summary>
    public void throwException(Ice.Exception ex)
    {
        status = Status.Exception;

        if (loading != null)
        {
            loading.Stop();
            loading = null;
        }

        if (eventException != null)
        {
            eventException(ex);
        }
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// Changes status only from Begin, so a send notice that comes after a response or failure
    /// changes nothing.
    /// </summary>
    public void onSend(bool async)
    {
        if (status == Status.Begin)
        {
            status = Status.Sended;
        }
    }

    public void onResponse(bool ok, IntPtr stream)
    {
        // A task that has already failed, for example by timeout, ignores a late reply;
        // throwException has already destroyed its object.
        if (status == Status.Exception)
            return;

        if (ok)
        {
            try
            {
                if (eventResponse != null)
                {
                    eventResponse(new BasicStream(stream));
                }
                // Set only after the handler returns; if the handler throws, the task ends in
                // Exception instead.
                status = Status.Response;
            }
            catch (Ice.Exception ex)
            {
                status = Status.Exception;
                // Each exception reported from here carries this task under the "action" key of
                // Data.
                ex.Data.Add("action", this);
                if (eventException != null)
                {
                    eventException(ex);
                }
                else
                {
                    GameSession.Instance.onSessionException(ex);
                }
            }
            catch (System.Exception ex2)
            {
                status = Status.Exception;

                // Other exception types thrown by the handler are only logged, and no callback
                // runs.
                Debug.LogException(ex2);
            }
        }
        else
        {
            status = Status.Exception;

            Ice.BasicStream stmRead = new BasicStream(stream);
            try
            {
                // The server sent a user exception: its type id is mapped to a class name,
                // instantiated by reflection from this assembly and filled from the stream.
                string typeID = stmRead.startReadException();
                string sClassName = BasicStream.typeToClass(typeID);

                System.Reflection.Assembly assembly = this.GetType().Assembly;
                Ice.UserException ex;
                try
                {
                    ex = assembly.CreateInstance(sClassName) as Ice.UserException;
                    ex.__read(stmRead);
                    stmRead.endReadException();
                }
                catch (System.Exception)
                {
                    // An unknown class makes the as cast return null, so __read throws and control
                    // lands here, just as with a read failure; both cases become
                    // UnknownUserException carrying the class name.
                    ex = new Ice.UnknownUserException(sClassName);
                }
                ex.Data.Add("action", this);
                if (eventException != null)
                {
                    eventException(ex);
                }
                else
                {
                    GameSession.Instance.onSessionException(ex);
                }
            }
            catch (System.Exception ex3)
            {
                // A failure while starting to read the exception is only logged, and no callback
                // runs.
                Debug.LogException(ex3);
            }
        }

        // Reached on every branch, so each reply stops loading and destroys the task.
        if (loading != null)
        {
            loading.Stop();
            loading = null;
        }
        GameObject.Destroy(this.gameObject);
    }

    public void onException(IntPtr exp)
    {
        Debug.LogWarning("onException " + operation);
        // A task that already failed by timeout or throwException reports nothing more.
        if (status == Status.Exception)
        {
            return;
        }
        status = Status.Exception;

        Ice.Exception ex = Ice.UnmanagedException.CSException(exp);
        ex.Data.Add("action", this);
        if (eventException != null)
        {
            eventException(ex);
        }
        else
        {
            GameSession.Instance.onSessionException(ex);
        }

        // The object is destroyed only if the handler left status at Exception.
        if (status == Status.Exception)
        {
            GameObject.Destroy(this.gameObject);
        }

        if (loading != null)
        {
            loading.Stop();
            loading = null;
        }
    }
}

/// <summary>
/// Holds tasks waiting to start and tasks already started; timeouts apply only to tasks in
/// _runningTask.
/// </summary>
public class AsyncRequestQueue : MonoBehaviour
{
    public Queue<AsyncTask> _queuedTask = new Queue<AsyncTask>();
    public List<AsyncTask> _runningTask = new List<AsyncTask>();

    public void Enqueue(AsyncTask task)
    {
        _queuedTask.Enqueue(task);
        task.status = AsyncTask.Status.Queued;
        Debug.Log("Enqueue " + _queuedTask.Count);
    }

    public void RunTask(AsyncTask task)
    {
        task.beginInvoke();
        // In a disconnected session, beginInvoke has already failed and destroyed the task, so it
        // is not tracked.
        if (task.asyncResult == IntPtr.Zero)
        {
            Debug.LogWarning("invalid async result");
            return;
        }

        // Real time is not affected by Time.timeScale; running an already tracked task again
        // restarts its timeout clock.
        task.startTime = Time.realtimeSinceStartup;

        // Duplicates are found by reference, so a task appears in the list at most once.
        foreach (var obj in _runningTask)
        {
            if (obj == task)
            {
                return;
            }
        }
        _runningTask.Add(task);
    }

    public void DequeueAndRun()
    {
        Debug.Log("DequeueAndRun " + _queuedTask.Count);
        // Starts every waiting task in FIFO order within one call.
        while (_queuedTask.Count > 0)
        {
            AsyncTask task = _queuedTask.Dequeue();
            RunTask(task);
        }
    }

    public bool CanDrop()
    {
        // An empty queue returns true.
        foreach (AsyncTask task in _queuedTask)
        {
            if ((task.flags & AsyncTask.TASK_FLAG_NODROP) > 0)
            {
                //发现一个设置了不允许进入Dequeue状态的任务，则不允许进入断线重连状态
                return false;
            }
        }
        return true;
    }

    public void cancelQueuedTasks(string msg = "")
    {
        // Each task's handler runs and its object is destroyed; running tasks are left alone, and
        // the queue is cleared only after the loop because a Queue cannot change while it is
        // enumerated.
        foreach (AsyncTask task in _queuedTask)
        {
            task.throwException(new TaskCanceledException(msg));
        }
        _queuedTask.Clear();
        Debug.Log("cancelQueuedTasks " + _queuedTask.Count);
    }

    /// <summary>
    /// Forgets every task without running callbacks, destroying objects or stopping loading
    /// indicators.
    /// </summary>
    public void Clear()
    {
        _queuedTask.Clear();
        _runningTask.Clear();
        Debug.Log("Clear " + _queuedTask.Count);
    }

    public void Update()
    {
        // The loop runs backwards so that RemoveAt does not shift entries that have not been
        // visited yet.
        for (int i = _runningTask.Count - 1; i >= 0; i--)
        {
            AsyncTask obj = _runningTask[i];
            if (obj.IsCompleted)
            {
                _runningTask.RemoveAt(i);
            }
            else
            {
                float rtm = Time.realtimeSinceStartup;
                // Example: with startTime 10.0 and timeout 5, the task fails on the first frame
                // after real time passes 15.0.
                if (obj.timeout > 0 && rtm > obj.startTime + obj.timeout)
                {
                    // The task is removed before throwTimeout runs, so a later pass never looks at
                    // it again.
                    _runningTask.RemoveAt(i);
                    obj.throwTimeout();
                }
            }
        }
    }
}
