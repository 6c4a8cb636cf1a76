// Stand-in for the Functional.Maybe package: a value that is there or is nothing.
using System;

namespace Functional.Maybe
{
    public readonly struct Maybe<T>
    {
        public static readonly Maybe<T> Nothing = new Maybe<T>();

        private readonly T value;

        internal bool HasValue { get; }

        internal Maybe(T value)
        {
            this.value = value;
            HasValue = true;
        }

        public T Value => HasValue ? value : throw new InvalidOperationException("Maybe has no value");
    }

    public static class MaybeExtensions
    {
        public static Maybe<T> ToMaybe<T>(this T value)
        {
            return value == null ? Maybe<T>.Nothing : new Maybe<T>(value);
        }

        public static TResult SelectOrElse<T, TResult>(this Maybe<T> maybe, Func<T, TResult> select,
            Func<TResult> orElse)
        {
            return maybe.HasValue ? select(maybe.Value) : orElse();
        }
    }
}
