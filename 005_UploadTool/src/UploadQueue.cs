/*
 * Uploads items one at a time on a background loop, with a pending list (Queue) and a failed list,
 * and publishes progress statistics for binding. Send adds an item, and when it is the only
 * pending item it waits for any earlier loop and then starts one through TryConnect. The loop
 * sends the head of Queue. A success removes the item and requeues every failed item, while a
 * failure moves all pending items to the failed list. The loop then ends and, unless cancelled,
 * retries after ten seconds. Queue also serves as the lock for both lists and the counters.
 */
using H.NotifyIcon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace UploadTool
{
	public enum QueueState
	{
		Idle,
		Active,
		Failed
	}

	public class UploadQueue : NotifyPropertyChangedImpl
	{
		private static readonly TimeSpan RepeatTransmissionPeriod = TimeSpan.FromSeconds(10);
		/// <summary>
		/// Raised as a batch every half second, since these values change without raising their own
		/// notifications.
		/// </summary>
		private static readonly PropertyChangedEventArgs[] PropertyChangedEventArgs =
		[
			new(nameof(FilesInQueue)),
			new(nameof(FilesTotal)),
			new(nameof(FilesTransferred)),
			new(nameof(SizeTotal)),
			new(nameof(SizeTransferred)),
			new(nameof(StartOfTransfer)),
			new(nameof(ElapsedTime)),
			new(nameof(BytesPerSec)),
			new(nameof(RemainingTime)),
			new(nameof(EstimatedEnd))
		];

		private UploadManager UploadManager;
		public int FilesInQueue => Queue.Count + FailedQueue.Count;
		private List<UploadItem> Queue = [];
		private List<UploadItem> FailedQueue = [];
		private CancellationTokenSource CancellationSource = new CancellationTokenSource();
		private Task SendTask = Task.CompletedTask;

		public QueueState State { get => _State; private set => SetProperty(ref _State, value,
			(newValue, oldValue) => OnPropertyChanged(nameof(IsActive))); }
		public Exception? LastException { get => _LastException; set => SetPropertyObject(ref _LastException, value); }
		public bool IsActive => State == QueueState.Active;

		private QueueState _State;
		private Exception? _LastException;
		private UploadItem? _CurrentItem;
		protected long _SizeTransferred = 0;

		public UploadItem? CurrentItem { get => _CurrentItem; private set => SetPropertyObject(ref _CurrentItem, value); }
		public int FilesTotal { get; protected set; }
		public int FilesTransferred { get; protected set; }
		public long SizeTotal { get; protected set; }
		/// <summary>
		/// Adds the current item's in-flight bytes to the finished total, for example 1000 done
		/// plus a 2000-byte file at 0.25 progress gives 1500.
		/// </summary>
		public long SizeTransferred => _SizeTransferred
			+ (CurrentItem == null ? 0 : (long)(CurrentItem.FileSize * CurrentItem.UploadProgress));
		public DateTime StartOfTransfer { get; protected set; }
		public TimeSpan ElapsedTime => DateTime.Now - StartOfTransfer;
		public long BytesPerSec { get; private set; }
		/// <summary>
		/// This is integer division: 10000 bytes left at 3000 bytes/s gives 3 seconds. The result
		/// is null while the rate is zero, including before the first measurement.
		/// </summary>
		public TimeSpan? RemainingTime => BytesPerSec == 0 ? null
			: TimeSpan.FromSeconds((SizeTotal - SizeTransferred) / BytesPerSec);
		public DateTime? EstimatedEnd => RemainingTime == null ? null : DateTime.Now + RemainingTime.Value;

		internal UploadQueue(UploadManager uploadManager)
		{
			UploadManager = uploadManager;
		}

		public void TryConnect()
		{
			lock (Queue)
			{
				// A running loop already drains Queue, so a second loop is not started.
				if (!SendTask.IsCompleted)
				{
					return;
				}

				LastException = null;
				if (Queue.Count == 0 && FailedQueue.Count == 0)
				{
					return;
				}

				// If the queue is now empty, then requeue all badly handled items.
				if (Queue.Count == 0)
				{
					RequeueFailed();
				}

				// A fresh source is needed because Stop may have cancelled the previous one.
				CancellationSource = new CancellationTokenSource();
				SendTask = SendLoop(CancellationSource.Token);
			}
		}

		/// <summary>
		/// Moves the failed items back to Queue, set to Queued, which SendInternal requires. The
		/// caller holds the lock on Queue.
		/// </summary>
		private void RequeueFailed()
		{
			foreach (var item in FailedQueue)
			{
				item.SendState = UploadItem.eSendState.Queued;
			}

			Queue.AddRange(FailedQueue);
			FailedQueue.Clear();
		}

		public async void Send(UploadItem item)
		{
			bool isFirstItem = false;
			lock (Queue)
			{
				item.SendState = UploadItem.eSendState.Queued;
				Queue.Add(item);

				FilesTotal++;
				SizeTotal += item.FileSize;

				// Only the call that turns an empty Queue into one item starts a loop. Later items
				// are picked up by the running loop.
				isFirstItem = Queue.Count == 1;
			}

			if (isFirstItem)
			{
				// Waits, without blocking the caller's thread, until any earlier loop has finished,
				// so TryConnect does not return early on a running task.
				await SendTask;
				TryConnect();
			}
		}

		private async Task SendPeriodicPropertyChanged(CancellationToken cancelToken)
		{
			while(true)
			{
				foreach (var eventArgs in PropertyChangedEventArgs)
				{
					OnPropertyChanged(eventArgs);
				}

				// This check comes after the events are raised, so listeners get one final update
				// when updating stops.
				if (cancelToken.IsCancellationRequested)
				{
					break;
				}

				// Update the file transfer rate.
				var sizeTransferred = SizeTransferred;
				var periodBegin = DateTime.Now;

				await Task.Delay(500);
				if (!cancelToken.IsCancellationRequested)
				{
					// The rate is the bytes moved during the delay divided by the real elapsed
					// time, e.g. 250000 bytes over 0.5 s gives 500000.
					BytesPerSec = (long)((SizeTransferred - sizeTransferred) / (DateTime.Now - periodBegin).TotalSeconds);
				}
			}
		}

		private async Task SendLoop(CancellationToken cancelToken)
		{
			// Statistics restart from the current Queue contents on each run.
			lock (Queue)
			{
				(FilesTotal, FilesTransferred) = (Queue.Count, 0);
				SizeTotal = Queue.Sum(item => item.FileSize);
				_SizeTransferred = 0;
				StartOfTransfer = DateTime.Now;
			}

			var cancelUpdateTask = new CancellationTokenSource();
			var updateTask = SendPeriodicPropertyChanged(cancelUpdateTask.Token);

			State = QueueState.Active;
			while (true)
			{
				UploadItem item;
				lock (Queue)
				{
					if (Queue.Count == 0)
					{
						break;
					}

					// The item stays in Queue while it is sent, so FilesInQueue still counts it
					// and the item is removed only on success.
					item = Queue[0];
					FailedQueue.Remove(item);
				}

				CurrentItem = item;
				await item.SendInternal(cancelToken);
				if (item.SendState == UploadItem.eSendState.Sent)
				{
					_SizeTransferred += CurrentItem.FileSize;
				}

				CurrentItem = null;
				lock (Queue)
				{
					if (item.SendState == UploadItem.eSendState.Sent)
					{
						Queue.Remove(item);
						FilesTransferred++;

						// If we completed a transfer, retry failed ones.
						RequeueFailed();
					}
					else
					{
						// One failure parks every pending item, so Queue empties and the loop
						// exits. A later success or the timed retry brings the items back.
						LastException = item.SendException;
						foreach(var failedItem in Queue)
						{
							failedItem.SendState = UploadItem.eSendState.SendingFault;
						}
						FailedQueue.AddRange(Queue);
						Queue.Clear();
					}
				}
			}

			// Cancellation ends in Idle even with failed items left, so no retry is scheduled
			// after Stop.
			if (cancelToken.IsCancellationRequested || FailedQueue.Count == 0)
			{
				State = QueueState.Idle;
			}
			else if (FailedQueue.Count > 0)
			{
				State = QueueState.Failed;
				// This call is not awaited, so the loop finishes now. After the delay, TryConnect
				// starts a new loop from the failed items.
				RestartSendLoop(cancelToken);
			}

			cancelUpdateTask.Cancel();
			// Waiting here means the updater's final notifications go out before the loop task
			// completes.
			await updateTask;
		}

		/// <summary>
		/// Delay and retry.
		/// </summary>
		private async void RestartSendLoop(CancellationToken cancelToken)
		{
			try
			{
				// The token lets Stop cut the wait short, and the cancellation exception ends the
				// retry.
				await Task.Delay(RepeatTransmissionPeriod, cancelToken);
			}
			catch (TaskCanceledException)
			{
				return;
			}

			if (!cancelToken.IsCancellationRequested)
			{
				TryConnect();
			}
		}

		public async Task Stop()
		{
			// The pending retry delay shares this token, so it is cancelled along with the send
			// before the loop is awaited.
			CancellationSource.Cancel();
			await SendTask;
		}
	}
}
