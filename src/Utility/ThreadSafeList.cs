/*
 * Wraps one List<T> so that every member runs its single List call under the same lock, which
 * makes each call atomic against the other threads. A Count read followed by an indexer read is
 * two separate calls, so the list can change between them. Bad indexes throw just as they do on
 * List<T>.
 */
using System;
using System.Collections.Generic;

namespace Utility
{
    /// <summary>
    /// A list behind a lock: the poller thread reads it while the window edits it.
    /// </summary>
    public class ThreadSafeList<T>
    {
        private readonly List<T> _items = new List<T>();
        private readonly object _locker = new object();

        public int Count
        {
            get { lock (_locker) return _items.Count; }
        }

        public T this[int index]
        {
            get { lock (_locker) return _items[index]; }
        }

        public void Add(T item)
        {
            lock (_locker) _items.Add(item);
        }

        public void Insert(int index, T item)
        {
            lock (_locker) _items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            lock (_locker) _items.RemoveAt(index);
        }

        public void Clear()
        {
            lock (_locker) _items.Clear();
        }

        public int FindIndex(Predicate<T> match)
        {
            lock (_locker) return _items.FindIndex(match);
        }

        /// <summary>
        /// List.FindAll builds a new list while the lock is held, so callers can enumerate the
        /// result without the lock.
        /// </summary>
        public List<T> FindAll(Predicate<T> match)
        {
            lock (_locker) return _items.FindAll(match);
        }

        public bool Exists(Predicate<T> match)
        {
            lock (_locker) return _items.Exists(match);
        }
    }
}
