// Stand-in for the CRM web API that 001_RalteRex's ApiClient calls. It is not the real service: it
// listens on 127.0.0.1 and answers the three scripts by their file name, whatever folder comes
// before it: add_customers.php (POST, a customer as JSON: stored under a new id), get_one_cust.php
// (GET ?id=N: that customer under "data") and update_customer.php (POST, a customer with its id:
// the fields given replace the stored ones). Answers are JSON with "status" ("success" or "error")
// and "message"; customers are kept in memory while it runs.
// Usage: Crm <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace Crm
{
    public static class Program
    {
        static readonly Dictionary<int, JsonObject> customers = new Dictionary<int, JsonObject>();
        static int lastId;

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Crm listening on http://127.0.0.1:{port}/");
            while (true)
            {
                var ctx = listener.GetContext();
                try
                {
                    var (code, answer) = Handle(ctx.Request);
                    byte[] body = Encoding.UTF8.GetBytes(answer.ToJsonString());
                    ctx.Response.StatusCode = code;
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
                catch (Exception e) { Console.Error.WriteLine(e); try { ctx.Response.Abort(); } catch { } }
            }
        }

        static (int, JsonObject) Handle(HttpListenerRequest request)
        {
            string script = request.Url.Segments[^1];
            Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery}");
            if (script == "get_one_cust.php" && request.HttpMethod == "GET")
            {
                if (!int.TryParse(request.QueryString["id"], out int id))
                    return Error(400, "Missing or invalid id");
                if (!customers.TryGetValue(id, out JsonObject stored))
                    return Error(404, $"Customer {id} not found");
                return (200, new JsonObject { ["status"] = "success", ["message"] = "Customer found", ["data"] = stored.DeepClone() });
            }
            if ((script == "add_customers.php" || script == "update_customer.php") && request.HttpMethod == "POST")
            {
                JsonObject given;
                try { given = JsonNode.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd()) as JsonObject; }
                catch (Exception) { given = null; }
                if (given == null)
                    return Error(400, "The body is not a JSON object");
                if (script == "add_customers.php")
                {
                    int id = ++lastId;
                    given.Remove("id");
                    given["id"] = id;
                    customers[id] = given;
                    return (200, new JsonObject { ["status"] = "success", ["message"] = "Customer added", ["CustomerId"] = id });
                }
                int key = given["id"] is JsonValue v && v.TryGetValue(out int n) ? n : 0;
                if (!customers.TryGetValue(key, out JsonObject customer))
                    return Error(404, $"Customer {key} not found");
                foreach (var field in given)
                    customer[field.Key] = field.Value?.DeepClone();
                return (200, new JsonObject { ["status"] = "success", ["message"] = "Customer updated" });
            }
            return Error(404, "No such script");
        }

        static (int, JsonObject) Error(int code, string message) =>
            (code, new JsonObject { ["status"] = "error", ["message"] = message });
    }
}
