// Stand-in for SimpleJson, which no registry serves: it hands on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace SimpleJson {
	public static class SimpleJson {
		public static string SerializeObject(object json) {
			return JsonConvert.SerializeObject(json);
		}
	}
}
