/*
 * A FIFO queue guarded by an AutoResetEvent used as a lock: the event starts signaled, Lock's
 * WaitOne lets one caller in and resets it, and UnLock's Set lets the next waiting caller through.
 * Each member holds this lock while it touches the linked list.
 */
using System.Collections.Generic;
using System.Threading;

namespace Obritix.Platform.Utils.Core.Thread
{
    /// <summary>
    /// 线程安全的队列
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ThreadSaftQueue<T> : IThreadSaftQueue<T>
    {
        /// <summary>
        /// The lock is not reentrant: a second Lock from the same thread before UnLock waits
        /// forever.
        /// </summary>
        AutoResetEvent notice = new AutoResetEvent(true);    //用来通知线程
        LinkedList<T> list = new LinkedList<T>();

        public void Clear()
        {
            Lock();
            list.Clear();
            UnLock();
        }
        public int Count
        {
            get
            {
                Lock();
                int val = list.Count;
                UnLock();
                return val;
            }
        }
        public T Dequeue()
        { 
            Lock();
            try
            {
                // On an empty queue First is null and this throws; finally still releases the
                // lock.
                T t = list.First.Value;
                list.RemoveFirst();
                return t;
            }
            finally
            {
                UnLock();
            }
        }
        public void Enqueue(T t)
        {
            Lock();
            list.AddLast(t);
            UnLock();
        }
        public T Peek()
        {
            Lock();
            try
            {
                T t = list.First.Value;
                return t;
            }
            finally
            {
                UnLock();
            }
        }
        void Lock()
        {
            notice.WaitOne();
        }
        void UnLock()
        {
            notice.Set();
        }
    }
}
