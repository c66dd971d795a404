/*
 * Runs one BaiduKeyCheckTask per key on a SmartThreadPool capped at the given thread count. The
 * call blocks until the pool goes idle or stop is called, then shuts the pool down.
 */
using System.Collections.Generic;
using Amib.Threading;
using System.Threading;

namespace WaituiAssistant
{
	public class TaskManager
	{
		private bool _stop = false;

		/// <summary>
		/// 停止
		/// </summary>
		public void stop()
		{
			_stop = true;
		}

		/// <summary>
		/// 启动线程进行任务，所有任务完成后，停止
		/// </summary>
		/// <param name="keys"></param>
		/// <param name="threads"></param>
		public void run(List<string> keys, int threads)
		{
			_stop = false;

			STPStartInfo si = new STPStartInfo();
			si.IdleTimeout = 2000;
			si.MaxWorkerThreads = threads;
			si.MinWorkerThreads = 1;

			SmartThreadPool p = new SmartThreadPool(si);
			var works = new List<IWorkItemResult>();

			var tasks = new List<BaiduKeyCheckTask>();

			for (int i = 0; i < keys.Count; i++)
			{
				// The key's position i becomes the index carried in its reports.
				BaiduKeyCheckTask task = new BaiduKeyCheckTask(i, keys[i]);
				tasks.Add(task);
				works.Add(p.QueueWorkItem(new WorkItemCallback(task.run)));
				Thread.Sleep(10);
			}
			p.Start();
			// Polls every 50 ms. After stop, queued tasks return without querying, while tasks
			// already running complete.
			while (true)
			{
				if (_stop == true)
				{
					foreach (var t in tasks)
					{
						t.stop();
					}
					break;
				}
				if (p.IsIdle)
				{
					break;
				}
				Thread.Sleep(50);
			}
			//循环完成
			p.Shutdown();
		}
	}
}
