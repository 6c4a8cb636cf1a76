/*
 * Lets a subscription register itself with a disposer in line.
 */
using System;

namespace Utils
{
    public static class DisposerExtensions
    {
        public static void AddTo(this IDisposable disposable, Disposer disposer)
        {
            disposer.Add(disposable);
        }
    }
}
