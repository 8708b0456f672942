/*
 * Base class for the API tests. Besides the per-test database and server, it offers Get and Post,
 * which return the response body as a JObject and record the status code. It also has helpers that
 * sign up a user, create a store, read a store's info and add a book. Tests run one at a time,
 * which matters because each constructor rewrites the AppDomain's DataDirectory.
 */
using System;
using System.IO;
using System.Net;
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

        protected HttpStatusCode Status { get; private set; }

        protected ShopBoxTest()
        {
            string folder = Path.Combine(Path.GetTempPath(), "shopbox-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // DataDirectory is the value that |DataDirectory| in a connection string stands for,
            // so code that uses it opens this test's database.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(folder, "ShopBox.db")))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The whole script runs as one command, and ShopBox.sql must be copied next to the
                // test assembly.
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShopBox.sql"));
                command.ExecuteNonQuery();
            }
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            server = new HttpServer(config);
            // The client sends requests straight into the server object, with no network, and
            // relative urls resolve against localhost.
            client = new HttpClient(server) { BaseAddress = new Uri("http://localhost/") };
        }

        protected JObject Get(string url)
        {
            // .Result blocks until the response arrives. A non-success status is not thrown but
            // saved in Status.
            return Read(client.GetAsync(url).Result);
        }

        protected JObject Post(string url, object body)
        {
            return Read(client.PostAsJsonAsync(url, body).Result);
        }

        private JObject Read(HttpResponseMessage response)
        {
            Status = response.StatusCode;
            // The body must be a JSON object; an array or an empty body makes JObject.Parse throw.
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        protected int SignUp(string email, string userOrMerchant)
        {
            Post("signupInfo", new { firstName = "Ali", lastName = "Khan", email, password = "secret", userOrMerchant });
            // The id comes from signing in with the email and password just posted, not from the
            // signup answer.
            return (int)Post("signin", new { email, password = "secret" })["userId"];
        }

        protected int CreateStore(int merchantID, string storeName, string marketName, int cityID = 1)
        {
            // Address and description are fixed, and the city defaults to 1.
            var store = new { storeName, storeAddress = "Shop 4", description = "books and more", merchantID, marketName, cityID };
            return (int)Post("createStoreInfo", store)["createdStore"];
        }

        protected JObject StoreInfo(int storeID)
        {
            return (JObject)Get("getTheInfoOfStoreForUpdate?storeID=" + storeID)["storeInfo"];
        }

        protected int AddBook(int storeID, string bookTitle, int price = 500)
        {
            // Books go to subcategory 4 with a fixed publication year, and the price defaults to
            // 500.
            return (int)Post("addBookInfo", new { bookTitle, price, subCategoryID = 4, storeID, publicationYear = 1990 })["productid"];
        }

        public void Dispose()
        {
            // The client is disposed before the server it sends into.
            client.Dispose();
            server.Dispose();
        }
    }
}
