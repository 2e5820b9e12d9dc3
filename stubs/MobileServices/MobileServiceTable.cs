// Stand-in for the Azure Mobile Services client: tables and queries, evaluated with LINQ over the in-process backend's rows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MobileServices.Backend;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
	public interface ITotalCountProvider
	{
		long TotalCount { get; }
	}

	public interface IMobileServiceTableQuery<T>
	{
		IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate);
		IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector);
		IMobileServiceTableQuery<T> Skip(int count);
		IMobileServiceTableQuery<T> Take(int count);
		IMobileServiceTableQuery<T> IncludeTotalCount();
		Task<List<T>> ToListAsync();
		Task<IEnumerable<T>> ToEnumerableAsync();
	}

	public interface IMobileServiceTable<T> : IMobileServiceTableQuery<T>
	{
		Task InsertAsync(T instance);
	}

	public class MobileServiceTableQuery<T> : IMobileServiceTableQuery<T>
	{
		// rows: the whole query; count: the rows before the first Skip/Take, for IncludeTotalCount.
		readonly Func<IEnumerable<T>> rows;
		readonly Func<long> count;
		readonly bool paged;
		readonly bool includeTotalCount;

		internal MobileServiceTableQuery(Func<IEnumerable<T>> rows, Func<long> count, bool paged, bool includeTotalCount)
		{
			this.rows = rows;
			this.count = count ?? (() => rows().LongCount());
			this.paged = paged;
			this.includeTotalCount = includeTotalCount;
		}

		MobileServiceTableQuery<T> With(Func<IEnumerable<T>> next)
		{
			return new MobileServiceTableQuery<T>(next, count, paged, includeTotalCount);
		}

		/// <summary>
		/// The predicate is compiled and run in memory as LINQ to objects, so any C# expression
		/// works here, whereas the real client translates it into a server query and supports only
		/// expressions it can translate.
		/// </summary>
		public IMobileServiceTableQuery<T> Where(Expression<Func<T, bool>> predicate)
		{
			var f = predicate.Compile();
			Func<IEnumerable<T>> next = () => rows().Where(f);
			return new MobileServiceTableQuery<T>(next, paged ? count : null, paged, includeTotalCount);
		}

		public IMobileServiceTableQuery<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> keySelector)
		{
			var k = keySelector.Compile();
			return With(() => rows().OrderByDescending(k));
		}

		public IMobileServiceTableQuery<T> Skip(int n)
		{
			return new MobileServiceTableQuery<T>(() => rows().Skip(n), count, true, includeTotalCount);
		}

		public IMobileServiceTableQuery<T> Take(int n)
		{
			return new MobileServiceTableQuery<T>(() => rows().Take(n), count, true, includeTotalCount);
		}

		public IMobileServiceTableQuery<T> IncludeTotalCount()
		{
			return new MobileServiceTableQuery<T>(rows, count, paged, true);
		}

		public async Task<List<T>> ToListAsync()
		{
			await Task.Yield();
			var list = new QueryResultList<T>(rows());
			list.TotalCount = includeTotalCount ? count() : -1;
			return list;
		}

		public async Task<IEnumerable<T>> ToEnumerableAsync()
		{
			return await ToListAsync();
		}
	}

	public class MobileServiceTable<T> : MobileServiceTableQuery<T>, IMobileServiceTable<T>
	{
		internal MobileServiceTable()
			: base(() => Store.Rows(typeof(T).Name).Select(r => r.ToObject<T>(Store.Serializer)), null, false, false)
		{
		}

		public async Task InsertAsync(T instance)
		{
			await Task.Yield();
			JObject row = Store.Save(typeof(T).Name, JObject.FromObject(instance, Store.Serializer));
			Store.Serializer.Populate(row.CreateReader(), instance);
		}
	}

	public class QueryResultList<T> : List<T>, ITotalCountProvider
	{
		public QueryResultList(IEnumerable<T> items)
			: base(items)
		{
		}

		public long TotalCount { get; set; }
	}
}
