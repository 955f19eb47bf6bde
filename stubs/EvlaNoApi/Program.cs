// Stand-in for the EvlaNo web server (not served here): starts the API and pages on loopback from a JSON data file.
// Usage: EvlaNoApi [data.json] [http://127.0.0.1:PORT] [--urls URL] [--data PATH]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace EvlaNoApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var options = new List<string>();
            string url = null, dataPath = null;
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith("--"))
                {
                    options.Add(args[i]);
                    if (!args[i].Contains('=') && i + 1 < args.Length)
                    {
                        options.Add(args[++i]);
                    }
                }
                else if (args[i].StartsWith("http://"))
                {
                    url = args[i];
                }
                else
                {
                    dataPath = args[i];
                }
            }

            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = options.ToArray(), ContentRootPath = AppContext.BaseDirectory });
            var urls = builder.Configuration["urls"] ?? url ?? "http://127.0.0.1:5080";
            foreach (var u in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                if (!Uri.TryCreate(u, UriKind.Absolute, out var uri) || !uri.IsLoopback)
                {
                    Console.Error.WriteLine($"Refusing to listen on {u}: only loopback addresses are allowed.");
                    return 2;
                }
            }
            builder.WebHost.UseUrls(urls);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.Services.Configure<JsonOptions>(o =>
            {
                o.SerializerOptions.PropertyNamingPolicy = null;
                o.SerializerOptions.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
            });

            dataPath = builder.Configuration["data"] ?? dataPath ?? Path.Combine(AppContext.BaseDirectory, "data.json");
            Store store;
            try
            {
                store = Store.Load(dataPath);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is System.Text.Json.JsonException || e is InvalidDataException)
            {
                Console.Error.WriteLine($"Cannot load {dataPath}: {e.Message}");
                return 1;
            }

            var app = builder.Build();
            Api.Map(app, store);
            Pages.Map(app, store);
            Console.WriteLine($"Data: {dataPath} ({store.Products.Count} products, {store.Recipes.Count} recipes, {store.Users.Count} users)");
            app.Run();
            return 0;
        }
    }
}
