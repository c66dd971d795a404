/*
 * Declares the queue members that callers use: add, take, look at the head, clear and count.
 */
namespace Obritix.Platform.Utils.Core.Thread
{
    /// <summary>
    /// 线程安全的队列
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IThreadSaftQueue<T>
    {
        void Clear();
        int Count { get; }
        T Dequeue();
        void Enqueue(T t);
        T Peek();
    }
}
