// Stand-in for the app's backend: tables over JSON files in data/ and a registry of custom API handlers, run in this process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MobileServices.Backend
{
	// Tables: data/NAME.json (a JSON array of rows) is read on first use; inserted rows stay for the rest of the run.
	public static class Store
	{
		public static readonly JsonSerializer Serializer = JsonSerializer.CreateDefault();

		static readonly Dictionary<string, List<JObject>> tables = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);

		// The data folder: the MITAVO_DATA environment variable, else data/ beside the binaries.
		public static string DataFolder
		{
			get { return Environment.GetEnvironmentVariable("MITAVO_DATA") ?? Path.Combine(AppContext.BaseDirectory, "data"); }
		}

		// A copy of the rows of a table, inserted ones included.
		public static List<JObject> Rows(string table)
		{
			lock (tables)
			{
				return Table(table).Select(r => (JObject)r.DeepClone()).ToList();
			}
		}

		// Keeps a row: one whose id matches a kept row updates it; otherwise it is added, with a new id if it has none.
		public static JObject Save(string table, JObject row)
		{
			lock (tables)
			{
				List<JObject> rows = Table(table);
				JProperty id = row.Properties().FirstOrDefault(p => string.Equals(p.Name, "id", StringComparison.OrdinalIgnoreCase));
				JToken value = id == null ? null : id.Value;
				if (id != null)
					id.Remove();
				bool unset = value == null || value.Type == JTokenType.Null || value.ToString() == "" || value.ToString() == "0";
				if (!unset)
				{
					row["id"] = value;
					JObject kept = rows.FirstOrDefault(r => Filters.Text(r, "id") == value.ToString());
					if (kept != null)
					{
						kept.Merge(row);
						return (JObject)kept.DeepClone();
					}
				}
				else if (value != null && value.Type == JTokenType.Integer)
					row["id"] = rows.Select(r => (long?)Filters.Value(r, "id") ?? 0).DefaultIfEmpty(0).Max() + 1;
				else
					row["id"] = Guid.NewGuid().ToString();
				rows.Add((JObject)row.DeepClone());
				return row;
			}
		}

		static List<JObject> Table(string name)
		{
			List<JObject> rows;
			if (tables.TryGetValue(name, out rows))
				return rows;
			rows = new List<JObject>();
			string file = Directory.Exists(DataFolder)
				? Directory.GetFiles(DataFolder, "*.json").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
				: null;
			if (file != null)
			{
				using (var reader = new JsonTextReader(File.OpenText(file)) { DateParseHandling = DateParseHandling.None })
					rows.AddRange(JArray.Load(reader).Children<JObject>());
			}
			tables[name] = rows;
			return rows;
		}
	}

	// Marks a static method JToken NAME(IDictionary<string, string> parameters) as the handler of a custom API.
	[AttributeUsage(AttributeTargets.Method)]
	public class ApiAttribute : Attribute
	{
		public ApiAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	// Custom APIs by name (case-insensitive): the [Api] methods of this assembly.
	public static class ApiRegistry
	{
		static readonly object gate = new object();
		static Dictionary<string, Func<IDictionary<string, string>, JToken>> handlers;

		public static JToken Invoke(string name, IDictionary<string, string> parameters)
		{
			Func<IDictionary<string, string>, JToken> handler;
			lock (gate)
			{
				if (!Handlers().TryGetValue(name ?? "", out handler))
					throw new MobileServiceInvalidOperationException("The request could not be completed.  (Not Found)", null, new HttpResponseMessage(HttpStatusCode.NotFound));
			}
			var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (parameters != null)
				foreach (var kv in parameters)
					p[kv.Key] = kv.Value;
			return handler(p);
		}

		static Dictionary<string, Func<IDictionary<string, string>, JToken>> Handlers()
		{
			if (handlers == null)
			{
				handlers = new Dictionary<string, Func<IDictionary<string, string>, JToken>>(StringComparer.OrdinalIgnoreCase);
				foreach (Type type in typeof(ApiRegistry).Assembly.GetTypes())
					foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					{
						var api = m.GetCustomAttribute<ApiAttribute>();
						if (api != null)
							handlers[api.Name] = (Func<IDictionary<string, string>, JToken>)m.CreateDelegate(typeof(Func<IDictionary<string, string>, JToken>));
					}
			}
			return handlers;
		}
	}

	// Shared helpers for API handlers. An empty value means no filter. Callers double quotes for SQL ('' for '); Param undoes it.
	public static class Filters
	{
		public static string Param(IDictionary<string, string> parameters, string name)
		{
			string value;
			if (parameters == null || !parameters.TryGetValue(name, out value) || value == null)
				return "";
			return value.Replace("''", "'");
		}

		// Rows whose column equals the value (case-insensitive, as the database compares).
		public static IEnumerable<JObject> Equal(IEnumerable<JObject> rows, string column, string value)
		{
			if (string.IsNullOrEmpty(value))
				return rows;
			return rows.Where(r => string.Equals(Text(r, column), value, StringComparison.OrdinalIgnoreCase));
		}

		// A–Z: rows whose column starts with the letter (or text).
		public static IEnumerable<JObject> StartsWith(IEnumerable<JObject> rows, string column, string letter)
		{
			if (string.IsNullOrEmpty(letter))
				return rows;
			return rows.Where(r => Text(r, column).StartsWith(letter, StringComparison.OrdinalIgnoreCase));
		}

		// Paging by the "startno"/"endno" parameters: rows numbered from 1, both ends included (the first page is 0..20).
		public static IEnumerable<JObject> Page(IEnumerable<JObject> rows, IDictionary<string, string> parameters)
		{
			int start, end;
			if (!int.TryParse(Param(parameters, "startno"), out start) || !int.TryParse(Param(parameters, "endno"), out end))
				return rows;
			return rows.Where((r, i) => i + 1 >= start && i + 1 <= end);
		}

		// Nearest first from the "curlat"/"curlong" parameters, adding "distance" (km) to each row.
		public static IEnumerable<JObject> NearestFirst(IEnumerable<JObject> rows, IDictionary<string, string> parameters, string latColumn, string longColumn)
		{
			double lat, lng;
			if (!double.TryParse(Param(parameters, "curlat"), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
				|| !double.TryParse(Param(parameters, "curlong"), NumberStyles.Float, CultureInfo.InvariantCulture, out lng))
				return rows;
			return rows.Select(r =>
			{
				r["distance"] = Distance(lat, lng, (double?)Value(r, latColumn) ?? 0, (double?)Value(r, longColumn) ?? 0);
				return r;
			}).OrderBy(r => (double)r["distance"]).ToList();
		}

		// The list query the list APIs share: the rows of the type in the type parameter (none when typeColumn is null), of the "searchArea" area,
		// whose name starts with the "searchAlpha" letter, nearest first, one page.
		public static JToken Listing(IEnumerable<JObject> rows, IDictionary<string, string> parameters, string typeColumn, string typeParameter, string areaColumn, string nameColumn, string latColumn, string longColumn)
		{
			if (typeColumn != null)
				rows = Equal(rows, typeColumn, Param(parameters, typeParameter));
			rows = Equal(rows, areaColumn, Param(parameters, "searchArea"));
			rows = StartsWith(rows, nameColumn, Param(parameters, "searchAlpha"));
			return new JArray(Page(NearestFirst(rows, parameters, latColumn, longColumn), parameters));
		}

		// Haversine distance in km.
		public static double Distance(double lat1, double long1, double lat2, double long2)
		{
			double rad = Math.PI / 180;
			double a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2)
				+ Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((long2 - long1) * rad / 2), 2);
			return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
		}

		// A column of a row, its name matched case-insensitively as the database does.
		public static JToken Value(JObject row, string column)
		{
			return row.GetValue(column, StringComparison.OrdinalIgnoreCase);
		}

		public static string Text(JObject row, string column)
		{
			JToken value = Value(row, column);
			return value == null || value.Type == JTokenType.Null ? "" : value.ToString();
		}
	}
}
