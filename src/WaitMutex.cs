/*
 * Blocks in the constructor until a mutex is held and releases the mutex in Dispose. The Process
 * range shares one unnamed mutex per name through a static dictionary that is never emptied. The
 * central-values range opens a machine-wide named mutex and disposes it after releasing it. A
 * mutex belongs to the thread that acquired it, so Dispose has to run on the thread that ran the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// 名前付きのMutexを取得するまで待ち、Disposeで解放します。
    /// </summary>
    public class WaitMutex : IDisposable
    {
        /// <summary>
        /// Mutexを共有する範囲
        /// </summary>
        public enum MutexRangeCode
        {
            /// <summary>
            /// このプロセスのスレッド間で共有する
            /// </summary>
            Process,

            /// <summary>
            /// 中央値ストアを扱う、このマシンのすべてのプロセスで共有する
            /// </summary>
            CentralValues_INIStore,
        }

        /// <summary>
        /// プロセス内で共有するMutex(名前ごと)
        /// </summary>
        private static readonly Dictionary<string, Mutex> s_ProcessMutexes = new Dictionary<string, Mutex>();

        /// <summary>
        /// 保持しているMutex
        /// </summary>
        private Mutex m_Mutex;

        /// <summary>
        /// このインスタンスだけが使うMutex(解放後に破棄する)かどうか
        /// </summary>
        private bool m_OwnsHandle;

        /// <summary>
        /// 名前付きのMutexを取得するまで待ちます。
        /// </summary>
        /// <param name="inName">(入力) Mutex名</param>
        /// <param name="inRange">(入力) 共有する範囲</param>
        public WaitMutex(string inName, WaitMutex.MutexRangeCode inRange)
        {
            if (inRange == WaitMutex.MutexRangeCode.Process)
            {
                // The lock makes the lookup and the insert one step, so two threads asking for a
                // new name get the same mutex.
                lock (s_ProcessMutexes)
                {
                    if (!s_ProcessMutexes.TryGetValue(inName, out this.m_Mutex))
                    {
                        this.m_Mutex = new Mutex(false);
                        s_ProcessMutexes.Add(inName, this.m_Mutex);
                    }
                }
                this.m_OwnsHandle = false;
            }
            else
            {
                // The Global\ prefix makes the name visible across all sessions on Windows, and
                // each instance opens its own handle.
                this.m_Mutex = new Mutex(false, @"Global\" + inName);
                this.m_OwnsHandle = true;
            }

            try
            {
                // Waits with no timeout, so the constructor does not return until the mutex is
                // free.
                this.m_Mutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                // 保持したまま終了したスレッドがあった場合も、Mutexはこのスレッドが取得している
            }
        }

        /// <summary>
        /// Mutexを解放します。
        /// </summary>
        public void Dispose()
        {
            if (this.m_Mutex == null)
            {
                return;
            }

            // ReleaseMutex throws if the calling thread does not hold the mutex; the shared
            // Process-range mutexes are released but never disposed.
            this.m_Mutex.ReleaseMutex();
            if (this.m_OwnsHandle)
            {
                this.m_Mutex.Dispose();
            }
            // Cleared so that a second Dispose returns early instead of releasing the mutex again.
            this.m_Mutex = null;
        }
    }
}
