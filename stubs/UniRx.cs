// Stand-in for UniRx: the engine feeds EveryUpdate once a frame; the operators are System.Reactive's.
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace UniRx
{
    public struct Unit
    {
    }

    public static class Observable
    {
        internal static readonly Subject<long> EveryUpdateSubject = new Subject<long>();

        /// <summary>
        /// Ticks only when Engine.Frame runs, unlike UniRx, which Unity's update loop drives.
        /// </summary>
        public static IObservable<long> EveryUpdate()
        {
            return EveryUpdateSubject;
        }

        public static IObservable<Unit> AsUnitObservable<T>(this IObservable<T> source)
        {
            return source.Select(_ => new Unit());
        }

        public static IObservable<T> Do<T>(this IObservable<T> source, Action<T> onNext)
        {
            return System.Reactive.Linq.Observable.Do(source, onNext);
        }
    }
}
