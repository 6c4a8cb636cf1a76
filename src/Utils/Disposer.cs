/*
 * Collects disposables so they can be released together. Dispose skips nulls and empties the list,
 * so calling it twice disposes each item once, and items added afterwards wait for the next call.
 */
using System;
using System.Collections.Generic;

namespace Utils
{
    public class Disposer : IDisposable
    {
        private readonly List<IDisposable> disposables = new List<IDisposable>();

        public static Disposer Create()
        {
            return new Disposer();
        }

        public Disposer Add(IDisposable disposable)
        {
            disposables.Add(disposable);

            return this;
        }

        public void Dispose()
        {
            foreach (var disposable in disposables)
                if (disposable != null)
                    disposable.Dispose();
            disposables.Clear();
        }
    }
}
