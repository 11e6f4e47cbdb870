/*
 * Gives each closed type T one shared, lazily created instance through the static Instance
 * property, with a lock so concurrent first reads agree on it.
 */
using System;

namespace CymeTec.Common
{
    /// <summary>
    /// An universal implementation of the singleton pattern.
    /// </summary>
    public abstract class Singleton<T> where T : new()
    {
        private static readonly object syncLock = new object();
        private static string errorMessage = "Cannot create new Singleton";

        public Singleton()
        {
            throw new Exception(Singleton<T>.errorMessage);
        }

        public static T Instance
        {
            get
            {
                if (Singleton<T>.instance == null)
                {
                    lock (syncLock)
                    {
                        // The second check inside the lock stops a thread that waited on the lock
                        // from replacing an instance another thread just stored. For a value type
                        // T, default(T) is not null and is stored as is; for a reference type it
                        // is null, so new T() runs.
                        if (Singleton<T>.instance == null)
                        {
                            Singleton<T>.instance = default(T) != null ? default(T) : new T();
                        }
                    }
                }

                return Singleton<T>.instance;
            }
        }

        private static T instance;
    }
}
