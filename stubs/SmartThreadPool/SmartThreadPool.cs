// Stand-in for the SmartThreadPool library (namespace Amib.Threading), which no package registry
// here serves. It holds only what TaskManager and BaiduKeyCheckTask call, written from those callers:
// queued items run on at most MaxWorkerThreads background threads once Start is called.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
	public delegate object WorkItemCallback(object state);

	public interface IWorkItemResult
	{
	}

	public class STPStartInfo
	{
		/// <summary>Milliseconds an idle worker waits for a new item before it ends.</summary>
		public int IdleTimeout { get; set; }
		public int MaxWorkerThreads { get; set; }
		public int MinWorkerThreads { get; set; }
	}

	public class SmartThreadPool
	{
		class WorkItem : IWorkItemResult
		{
			public WorkItemCallback Callback;
		}

		readonly STPStartInfo info;
		readonly Queue<WorkItem> queue = new Queue<WorkItem>();
		int workers, running;
		bool started, shutdown;

		public SmartThreadPool(STPStartInfo info)
		{
			this.info = info;
		}

		public IWorkItemResult QueueWorkItem(WorkItemCallback callback)
		{
			var item = new WorkItem { Callback = callback };
			lock (queue)
			{
				queue.Enqueue(item);
				StartWorkers();
			}
			return item;
		}

		public void Start()
		{
			lock (queue)
			{
				started = true;
				StartWorkers();
			}
		}

		/// <summary>True only when no item is queued or running.</summary>
		public bool IsIdle
		{
			get { lock (queue) return queue.Count == 0 && running == 0; }
		}

		/// <summary>Drops the items not yet started and ends idle workers; running items finish.</summary>
		public void Shutdown()
		{
			lock (queue)
			{
				shutdown = true;
				queue.Clear();
				Monitor.PulseAll(queue);
			}
		}

		// Called under the lock: one worker for each queued item that no idle worker will take.
		void StartWorkers()
		{
			Monitor.Pulse(queue);
			while (started && !shutdown && workers < Math.Max(1, info.MaxWorkerThreads) && workers - running < queue.Count)
			{
				workers++;
				new Thread(Work) { IsBackground = true }.Start();
			}
		}

		void Work()
		{
			while (true)
			{
				WorkItem item;
				lock (queue)
				{
					while (queue.Count == 0)
					{
						if (shutdown || !Monitor.Wait(queue, info.IdleTimeout))
						{
							workers--;
							return;
						}
					}
					item = queue.Dequeue();
					running++;
				}
				try
				{
					item.Callback(null);
				}
				catch (Exception)
				{
					// A failing item does not stop the others.
				}
				finally
				{
					lock (queue) running--;
				}
			}
		}
	}
}
