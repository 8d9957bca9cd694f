using Couchbase.Management;
using System;

using Couchbase.Configuration;
using Couchbase;

namespace CouchBase_Connect_Test
{
    class Program
    {
        static void Main(string[] args)
        {

            // log4net needs this before any client is built, or the client libraries' log output
            // has no configured appenders.
            log4net.Config.XmlConfigurator.Configure();


            //Couchbase connection //

            var Config1 = new CouchbaseClientConfiguration();
            // point it to a URL of one of the Servers
            Config1.Urls.Add(new Uri("http://127.0.0.1:8091/pools/"));

            Config1.Bucket = "test-bucket";
            
            //HttpRequestTimeout    Gets or sets the value for the HTTP request timeout.
            Config1.HttpRequestTimeout = TimeSpan.FromMinutes(1);




            //Displaying buckets
            Console.WriteLine("Attepting Connection...");

            // The cluster manager and the client below share Config1, so both use the same server
            // URL, bucket and timeout.
            var Cluster = new CouchbaseCluster(Config1);

            var Buckets = Cluster.ListBuckets();

            foreach (var X in Buckets)
            {
                Console.WriteLine(X.Name );
            }

            


            //connecting to Couchbase using buckets
            var Client = new CouchbaseClient(Config1);

         Console.WriteLine("Attempting to read record.");
            //getting a record
            var Result = Client.Get<string>("UniqueID1"); //key value of the record
            Console.WriteLine(Result);
            
            Console.WriteLine("Done");
            // Holds the console open until a key is pressed.
            Console.ReadKey(true);


        }
    }
}
