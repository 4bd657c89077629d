using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Draderel.Common.Logging;
using Draderel.Scheduler.Executor;
using Draderel.Scheduler.Tasks;

namespace Draderel.Scheduler
{
    /// <summary>
    /// Plans the scheduled tasks: its thread queues each task when it falls due, and the task executors
    /// (the workers) take the queued tasks one at a time. Locked runs an action under the scheduler's lock.
    /// </summary>
    public static class Scheduler
    {
        private static readonly object locker = new object();
        private static readonly List<ScheduledTask> tasks = new List<ScheduledTask>();
        private static readonly Queue<ScheduledTask> dueTasks = new Queue<ScheduledTask>();

        public static Thread SchedulerThread { get; } = new Thread(Plan) { Name = "Scheduler", IsBackground = true };

        public static void Locked(Action action)
        {
            lock (locker)
            {
                action();
            }
        }

        public static void Add(ScheduledTask task) => Locked(() => tasks.Add(task));

        /// <summary>Puts the tasks that the filter selects on the schedule again, due now.</summary>
        public static void Reschedule(Func<ScheduledTask, bool> filter) => Locked(() => tasks.Where(filter).ToList().ForEach(task => task.Due = DateTime.Now));

        /// <summary>A new running worker; the scheduler's thread starts with the first.</summary>
        public static TaskExecutor GetTaskExecutor()
        {
            Locked(() =>
            {
                if (SchedulerThread.ThreadState.HasFlag(ThreadState.Unstarted))
                {
                    SchedulerThread.Start();
                }
            });
            return new TaskExecutor();
        }

        /// <summary>The next queued task for a running worker (null when none is due).</summary>
        internal static ScheduledTask Take(TaskExecutor executor)
        {
            lock (locker)
            {
                return executor.IsRunning && dueTasks.Count > 0 ? dueTasks.Dequeue() : null;
            }
        }

        private static void Plan()
        {
            while (true)
            {
                Locked(() =>
                {
                    foreach (var task in tasks.Where(task => task.Due <= DateTime.Now).ToList())
                    {
                        dueTasks.Enqueue(task);
                        task.Due = DateTime.Now + task.Interval;
                        if (task.Interval <= TimeSpan.Zero)
                        {
                            tasks.Remove(task);
                        }
                    }
                });
                Thread.Sleep(100);
            }
        }
    }
}

namespace Draderel.Scheduler.Tasks
{
    /// <summary>A task of the scheduler: Work, due at Due, then every Interval (once when it has none).</summary>
    public class ScheduledTask
    {
        public Action Work { get; set; }

        public DateTime Due { get; set; } = DateTime.Now;

        public TimeSpan Interval { get; set; }
    }

    public class ClearWorkerQueueTask : ScheduledTask
    {
    }
}

namespace Draderel.Scheduler.Executor
{
    /// <summary>A worker: its thread runs the scheduler's due tasks while IsRunning, holding its own lock while it runs one.</summary>
    public class TaskExecutor
    {
        private static int count;

        public TaskExecutor()
        {
            Name = "Worker " + Interlocked.Increment(ref count);
            new Thread(Run) { Name = Name, IsBackground = true }.Start();
        }

        public string Name { get; }

        public bool IsRunning { get; set; } = true;

        private void Run()
        {
            Log.Info($"* {Name} running");
            while (IsRunning)
            {
                lock (this)
                {
                    Scheduler.Take(this)?.Work();
                }
                Thread.Sleep(100);
            }
            Log.Info($"* {Name} stopped");
        }
    }
}

namespace Draderel.Scheduler.Utils
{
    public enum ThrottleType
    {
        NoThrottle
    }
}
