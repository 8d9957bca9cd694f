// Stand-in for the Couchbase .NET client 1.x: what Program calls, over HTTP.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using Couchbase.Configuration;

namespace Couchbase.Configuration
{
    public class CouchbaseClientConfiguration
    {
        public List<Uri> Urls = new();
        public string Bucket;
        public TimeSpan HttpRequestTimeout;

        internal HttpResponseMessage Get(string path) => new HttpClient { Timeout = HttpRequestTimeout }.GetAsync(new Uri(Urls[0], path)).Result;
    }
}

namespace Couchbase.Management
{
    public record Bucket(string Name);

    public class CouchbaseCluster(CouchbaseClientConfiguration Config)
    {
        public Bucket[] ListBuckets() => Config.Get("default/buckets").Content.ReadFromJsonAsync<Bucket[]>().Result;
    }
}

namespace Couchbase
{
    public class CouchbaseClient(CouchbaseClientConfiguration Config)
    {
        public T Get<T>(string key)
        {
            var Response = Config.Get("default/buckets/" + Config.Bucket + "/docs/" + key);
            // Casts the raw HTTP response text to T, so any T other than string throws, unlike the
            // real client, which returns the stored value.
            return Response.IsSuccessStatusCode ? (T)(object)Response.Content.ReadAsStringAsync().Result : default;
        }
    }
}
