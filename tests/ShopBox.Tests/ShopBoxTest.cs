using System;
using System.IO;
using System.Net.Http;
using System.Web.Http;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShopBox.Tests
{
    // Each test runs on a fresh database made from App_Data/ShopBox.sql, and sends its requests through
    // Web API's in-memory server, configured by the site's own WebApiConfig.Register.
    public abstract class ShopBoxTest : IDisposable
    {
        private HttpServer server;
        private HttpClient client;

        protected ShopBoxTest()
        {
            string folder = Path.Combine(Path.GetTempPath(), "shopbox-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "ShopBox.db")))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShopBox.sql"));
                command.ExecuteNonQuery();
            }
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            server = new HttpServer(config);
            client = new HttpClient(server) { BaseAddress = new Uri("http://localhost/") };
        }

        protected JObject Get(string url)
        {
            return Read(client.GetAsync(url).Result);
        }

        protected JObject Post(string url, object body)
        {
            return Read(client.PostAsJsonAsync(url, body).Result);
        }

        private static JObject Read(HttpResponseMessage response)
        {
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        public void Dispose()
        {
            client.Dispose();
            server.Dispose();
        }
    }
}
