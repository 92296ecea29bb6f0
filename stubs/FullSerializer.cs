// Replacement for FullSerializer, with only the members that the game calls; the JSON work is handed
// to Newtonsoft.Json. A [DataContract] class keeps its [DataMember]s only; [fsIgnore] is honoured.
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace FullSerializer {
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class fsIgnoreAttribute : Attribute {
	}

	public class fsData {
		internal JToken token;
	}

	public struct fsResult {
		private string error;

		internal fsResult(string error) {
			this.error = error;
		}

		/// <summary>
		/// Only an error throws here; FullSerializer's also throws when the result carries
		/// warnings, which this fsResult never records.
		/// </summary>
		public void AssertSuccessWithoutWarnings() {
			if (error != null) throw new Exception(error);
		}
	}

	public class fsSerializer {
		private readonly JsonSerializer json = JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new IgnoringResolver() });

		public fsResult TrySerialize<T>(T instance, out fsData data) {
			try {
				data = new fsData { token = JToken.FromObject(instance, json) };
				return new fsResult();
			}
			catch (JsonException e) {
				data = null;
				return new fsResult(e.Message);
			}
		}

		public fsResult TryDeserialize<T>(fsData data, ref T instance) {
			try {
				instance = data.token.ToObject<T>(json);
				return new fsResult();
			}
			catch (JsonException e) {
				return new fsResult(e.Message);
			}
		}

		private class IgnoringResolver : DefaultContractResolver {
			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
				var property = base.CreateProperty(member, memberSerialization);
				if (member.IsDefined(typeof(fsIgnoreAttribute), true)) property.Ignored = true;
				return property;
			}
		}
	}

	public static class fsJsonPrinter {
		public static void CompressedJson(fsData data, TextWriter outputStream) {
			outputStream.Write(data.token.ToString(Formatting.None));
		}
	}

	public static class fsJsonParser {
		public static fsData Parse(string input) {
			return new fsData { token = JToken.Parse(input) };
		}
	}
}
