/*
 * Routes reports from senders to listeners keyed by the EventArgs type argument: AddListener
 * chains delegates per type, RemoveListener unchains them, and Send invokes the chain
 * synchronously on the sender's thread.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Obritix.Platform.Utils.Core.Log
{
	public class AppReportManager
	{
		/// <summary>
		/// 公共唯一发送通道
		/// </summary>
		public static readonly AppReportManager Instance = new AppReportManager();

		/// <summary>
		/// 所有需要处理的订阅事件
		/// </summary>
		readonly Dictionary<Type, Delegate> _delegates = new Dictionary<Type, Delegate>();

		/// <summary>
		/// 事件处理委托
		/// </summary>
		public delegate void EventDelegate<T>(T e) where T : EventArgs;

		private AppReportManager()
		{
		}

		/// <summary>
		/// 订阅某通道
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="listener"></param>
		public void AddListener<T>(EventDelegate<T> listener)
			where T : EventArgs
		{
			Delegate existing;
			if (_delegates.TryGetValue(typeof(T), out existing))
			{
				// Delegate.Combine appends, so listeners run in the order added, and adding the
				// same listener twice makes it run twice.
				_delegates[typeof(T)] = Delegate.Combine(existing, listener);
			}
			else
			{
				_delegates[typeof(T)] = listener;
			}
		}

		/// <summary>
		/// 取消订阅
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="listener"></param>
		public void RemoveListener<T>(EventDelegate<T> listener)
			where T : EventArgs
		{
			Delegate existing;
			if (_delegates.TryGetValue(typeof(T), out existing))
			{
				Delegate currentDel = Delegate.Remove(existing, listener);
				// Removing the last listener yields null, so the key is dropped rather than left
				// mapped to null.
				if (currentDel == null)
				{
					_delegates.Remove(typeof(T));
				}
				else
				{
					_delegates[typeof(T)] = currentDel;
				}
			}
		}

		/// <summary>
		/// 发送、上报某信息
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="e"></param>
		public void Send<T>(T e) where T : EventArgs
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}

			Delegate del;
			// The lookup uses the static type T, so an event sent as a base type misses listeners
			// registered for a derived type, and the reverse. An exception thrown by one listener
			// stops the rest and reaches the sender.
			if (_delegates.TryGetValue(typeof(T), out del))
			{
				var callback = del as EventDelegate<T>;
				if (callback != null)
				{
					callback(e);
				}
			}
		}
	}
}
