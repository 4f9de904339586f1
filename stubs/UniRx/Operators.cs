// Stand-in for UniRx's operators (Where, Select, DistinctUntilChanged, Subscribe), handed on to System.Reactive.
using System;
using Rx = System.Reactive.Linq.Observable;

namespace UniRx
{
	// stubs.csproj keeps System.Reactive out of the game's compile references (PrivateAssets="compile"),
	// so a script with both `using System;` and `using UniRx;` sees only these.
	public static class Operators
	{
		public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate)
		{
			return Rx.Where(source, predicate);
		}

		public static IObservable<TResult> Select<T, TResult>(this IObservable<T> source, Func<T, TResult> selector)
		{
			return Rx.Select(source, selector);
		}

		public static IObservable<T> DistinctUntilChanged<T>(this IObservable<T> source)
		{
			return Rx.DistinctUntilChanged(source);
		}

		public static IObservable<T> DistinctUntilChanged<T, TKey>(this IObservable<T> source, Func<T, TKey> keySelector)
		{
			return Rx.DistinctUntilChanged(source, keySelector);
		}

		public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext)
		{
			return System.ObservableExtensions.Subscribe(source, onNext);
		}
	}
}
