// Stand-in for the drug track-and-trace SOAP services that 005_PharmacyIntegrationTrackWebServi
// (RsdIntegrationHelper) calls. It is not the real service: it speaks SOAP 1.1 over HTTP on
// 127.0.0.1, one path per service (/PharmacySaleService, /DispatchService, ...), checks HTTP Basic
// credentials against the users of RsdData.xml, keeps every product by GTIN and serial number in
// memory, and answers each call from what earlier calls did to those products: per-product result
// codes, faults with a code as the fault string, code lists from RsdData.xml, and package files
// kept with their MD5. Each answer carries the elements of the client's types in their order, no
// others: Mono's XmlSerializer stops reading a sequence at an element it does not know.
// Usage: RsdServices <port> [data file]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace RsdServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string data = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "RsdData.xml");
            var services = new Services(XDocument.Load(data).Root);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"RsdServices listening on http://127.0.0.1:{port}/");
            while (true)
            {
                var ctx = listener.GetContext();
                try { services.Handle(ctx); }
                catch (Exception e) { Console.Error.WriteLine(e); try { ctx.Response.Abort(); } catch { } }
            }
        }
    }

    /// <summary>A request-level error: answered as a SOAP fault whose fault string is the code.</summary>
    public class RsdFault : Exception
    {
        public RsdFault(string code) : base(code) { }
    }

    public class Product
    {
        public string Gtin, Sn, Bn, Holder, State = "Active", To, Origin, Prescription;
        public DateTime? Xd;
    }

    public class Dispatch
    {
        public string Id, From, To;
        public DateTime Date;
        public List<Product> Products = new List<Product>();
    }

    public class Transfer
    {
        public long Id;
        public string From, To, Md5;
        public byte[] File;
        public DateTime Sent;
        public DateTime? First, Last;
    }

    public class Services
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Ok = "00000";
        readonly XElement data;
        readonly Dictionary<string, Product> products = new Dictionary<string, Product>();
        readonly Dictionary<string, Dispatch> dispatches = new Dictionary<string, Dispatch>();
        readonly List<Transfer> transfers = new List<Transfer>();
        long lastId = 1000;
        readonly Dictionary<string, (string Request, string Response, Func<string, XElement, IEnumerable<object>> Run)> ops;

        public Services(XElement data)
        {
            this.data = data;
            foreach (var p in data.Elements("product"))
                Add(new Product { Gtin = (string)p.Attribute("gtin"), Sn = (string)p.Attribute("sn"), Bn = (string)p.Attribute("bn"), Xd = (DateTime?)p.Attribute("xd"), Holder = (string)p.Attribute("holder"), Origin = "Supply" });

            ops = new Dictionary<string, (string, string, Func<string, XElement, IEnumerable<object>>)>();
            Notify("PharmacySaleService", (c, r, p) => Available(c, p) ?? Set(p, "Sold", V(r, "TOGLN"), V(r, "PRESCRIPTIONID")));
            Notify("PharmacySaleCancelService", (c, r, p) => p.Holder != c ? "10203"
                : p.State != "Sold" || p.Prescription != V(r, "PRESCRIPTIONID") || p.To != V(r, "TOGLN") ? "10206"
                : Set(p, "Active", null, null));
            Notify("DispatchService", Move("Dispatched"), Receiver);
            Notify("TransferService", Move("Transferred"), Receiver);
            Notify("ReturnService", Move("Returned"), Receiver);
            Notify("AcceptService", (c, r, p) => p.To == c && (p.State == "Dispatched" || p.State == "Transferred" || p.State == "Returned")
                ? Accept(c, p) : "10207");
            Notify("DeactivationService", (c, r, p) => Available(c, p) ?? Set(p, "Deactivated", null, null),
                r => { if (!data.Elements("reason").Any(e => (string)e.Attribute("code") == V(r, "DR"))) throw new RsdFault("20106"); });
            Notify("ExportService", (c, r, p) => Available(c, p) ?? Set(p, "Exported", null, null),
                r => { if (!data.Elements("country").Any(e => (string)e.Attribute("code") == V(r, "COUNTRYCODE"))) throw new RsdFault("20102"); });
            Notify("ConsumeService", (c, r, p) => Available(c, p) ?? Set(p, "Consumed", null, null));
            Notify("DispatchCancelService", Undo("Dispatched"));
            Notify("TransferCancelService", Undo("Transferred"));
            Notify("DeactivationCancelService", Undo("Deactivated"));
            Notify("ExportCancelService", Undo("Exported"), null, "ExportCancelServiceRequest", "ExportCancelServiceResponse");
            Notify("ConsumeCancelService", Undo("Consumed"));
            Notify("ImportCancelService", Remove("Import"));
            Notify("SupplyCancelService", Remove("Supply"));
            ops["ImportService"] = ("ImportServiceRequest", "ImportServiceResponse", (c, r) => Create(c, r, "Import"));
            ops["SupplyService"] = ("SupplyServiceRequest", "SupplyServiceResponse", (c, r) => Create(c, r, "Supply"));
            ops["CheckStatusService"] = ("CheckStatusServiceRequest", "CheckStatusServiceResponse", CheckStatus);
            ops["AcceptDispatchService"] = ("AcceptDispatchServiceRequest", "AcceptDispatchServiceResponse", AcceptDispatch);
            ops["DispatchDetailService"] = ("DispatchDetailServiceRequest", "AcceptDispatchNotificationServiceResponse", DispatchDetail);
            ops["ErrorCodeListService"] = ("ErrorCodeListServiceRequest", "ErrorCodeListServiceResponse", (c, r) => ErrorCodes());
            ops["DrugListService"] = ("DrugListServiceRequest", "DrugListServiceResponse", (c, r) => Drugs(V(r, "DRUGSTATUS")));
            ops["CountryListService"] = ("CountryListServiceRequest", "CountryListServiceResponse", (c, r) => new[] { new XElement("COUNTRYLIST",
                data.Elements("country").Select(e => new XElement("COUNTRY", new XElement("COUNTRYCODE", (string)e.Attribute("code")), new XElement("COUNTRYNAME", (string)e.Attribute("name"))))) });
            ops["CityListService"] = ("CityListServiceRequest", "CityListServiceResponse", (c, r) => new[] { new XElement("REGIONLIST",
                data.Elements("region").Select(g => new XElement("REGION", new XElement("REGIONID", (string)g.Attribute("id")), new XElement("REGIONNAME", (string)g.Attribute("name")),
                    new XElement("CITYLIST", g.Elements("city").Select(e => new XElement("CITY", new XElement("CITYID", (string)e.Attribute("id")), new XElement("CITYNAME", (string)e.Attribute("name")))))))) });
            ops["StakeholderListService"] = ("StakeholderListServiceRequest", "StakeholderListServiceResponse", Stakeholders);
            ops["PackageUploadService"] = ("PackageUploadServiceRequest", "PackageUploadServiceResponse", Upload);
            ops["PackageDownloadService"] = ("PackageDownloadServiceRequest", "PackageDownloadServiceResponse", Download);
            ops["PackageQueryService"] = ("PackageQueryServiceRequest", "PackageQueryServiceResponse", Query);
        }

        public void Handle(HttpListenerContext ctx)
        {
            var res = ctx.Response;
            string service = ctx.Request.Url.AbsolutePath.Trim('/');
            if (ctx.Request.HttpMethod != "POST")
            {
                Write(res, 200, "text/plain", "RsdServices: " + string.Join(", ", ops.Keys));
                return;
            }
            string caller = Caller(ctx.Request.Headers["Authorization"]);
            if (caller == null)
            {
                res.AddHeader("WWW-Authenticate", "Basic realm=\"RsdServices\"");
                Write(res, 401, "text/plain", "Unauthorized");
                return;
            }
            if (!ops.TryGetValue(service, out var op))
            {
                Write(res, 404, "text/plain", "No such service");
                return;
            }
            XElement body;
            int status = 200;
            try
            {
                var request = XDocument.Load(ctx.Request.InputStream).Root.Element(XName.Get("Body", Soap))?.Elements().FirstOrDefault();
                // Matched by local name: Mono's client sends the part without its namespace.
                if (request == null || request.Name.LocalName != op.Request) throw new InvalidDataException("Expected " + op.Request);
                // The answer's part is in the namespace the request's part came in.
                XNamespace rns = request.Name.Namespace;
                body = new XElement(rns + op.Response, rns == XNamespace.None ? null : new XAttribute(XNamespace.Xmlns + "ns", rns), op.Run(caller, request).ToList());
            }
            catch (Exception e)
            {
                // A refused request is a Server fault with its code; an unreadable one a Client fault.
                status = 500;
                body = new XElement(XName.Get("Fault", Soap),
                    new XElement("faultcode", e is RsdFault ? "s:Server" : "s:Client"),
                    new XElement("faultstring", e.Message));
            }
            var envelope = new XElement(XName.Get("Envelope", Soap), new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(XName.Get("Body", Soap), body));
            Write(res, status, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }

        static void Write(HttpListenerResponse res, int status, string type, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            res.StatusCode = status;
            res.ContentType = type;
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
            res.Close();
        }

        /// <summary>The GLN of the user whose Basic credentials the request carries, or null.</summary>
        string Caller(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ")) return null;
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2);
            return pair.Length == 2 ? (string)data.Elements("user").FirstOrDefault(u => (string)u.Attribute("name") == pair[0] && (string)u.Attribute("password") == pair[1])?.Attribute("gln") : null;
        }

        static string V(XElement e, string name) => (string)e.Element(name);
        string NextId() => (++lastId).ToString();
        static string Key(string gtin, string sn) => gtin + "|" + sn;
        void Add(Product p) => products[Key(p.Gtin, p.Sn)] = p;
        static string Date(DateTime? d) => d?.ToString("yyyy-MM-dd");
        static string Time(DateTime d) => d.ToString("yyyy-MM-ddTHH:mm:ss");

        /// <summary>
        /// A notification about a list of products: each one is looked up by GTIN and serial, its
        /// batch and expiry checked, and then handed to the step, which changes it and says its code.
        /// </summary>
        void Notify(string service, Func<string, XElement, Product, string> step, Action<XElement> check = null, string request = null, string response = null)
        {
            ops[service] = (request ?? service + "Request", response ?? service + "Response", (caller, r) =>
            {
                var list = r.Element("PRODUCTLIST")?.Elements("PRODUCT").ToList() ?? new List<XElement>();
                if (list.Count == 0) throw new RsdFault("20105");
                check?.Invoke(r);
                string id = NextId();
                var done = new List<Product>();
                var lines = list.Select(e =>
                {
                    products.TryGetValue(Key(V(e, "GTIN"), V(e, "SN")), out var p);
                    string rc = p == null ? "10201"
                        : (!string.IsNullOrEmpty(V(e, "BN")) && V(e, "BN") != p.Bn) || (e.Element("XD") != null && (DateTime)e.Element("XD") != p.Xd) ? "10208"
                        : step(caller, r, p);
                    if (rc == Ok) done.Add(p);
                    return new XElement("PRODUCT", new XElement("SN", V(e, "SN")), new XElement("RC", rc));
                }).ToList();
                if (service == "DispatchService")
                    dispatches[id] = new Dispatch { Id = id, From = caller, To = V(r, "TOGLN"), Date = DateTime.Now, Products = done };
                return new object[] { new XElement("NOTIFICATIONID", id), new XElement("PRODUCTLIST", lines) };
            });
        }

        /// <summary>Null when the caller holds the product and it is active, else the code saying why not.</summary>
        static string Available(string caller, Product p) =>
            p.Holder != caller ? "10203" : p.State == "Sold" ? "10204" : p.State == "Deactivated" ? "10205" : p.State != "Active" ? "10210" : null;

        static string Set(Product p, string state, string to, string prescription)
        {
            p.State = state;
            p.To = to;
            p.Prescription = prescription;
            return Ok;
        }

        static string Accept(string caller, Product p)
        {
            p.Holder = caller;
            return Set(p, "Active", null, null);
        }

        static Func<string, XElement, Product, string> Move(string state) => (c, r, p) => Available(c, p) ?? Set(p, state, V(r, "TOGLN"), null);

        static Func<string, XElement, Product, string> Undo(string state) => (c, r, p) => p.Holder != c ? "10203" : p.State != state ? "10206" : Set(p, "Active", null, null);

        Func<string, XElement, Product, string> Remove(string origin) => (c, r, p) =>
        {
            if (p.Holder != c) return "10203";
            if (p.Origin != origin || p.State != "Active") return "10206";
            products.Remove(Key(p.Gtin, p.Sn));
            return Ok;
        };

        void Receiver(XElement r)
        {
            if (!data.Elements("stakeholder").Any(s => (string)s.Attribute("gln") == V(r, "TOGLN"))) throw new RsdFault("20101");
        }

        IEnumerable<object> Create(string caller, XElement r, string origin)
        {
            var sns = r.Element("SNREQUESTLIST")?.Elements("SN").Select(e => e.Value).ToList() ?? new List<string>();
            if (sns.Count == 0) throw new RsdFault("20105");
            string gtin = V(r, "GTIN");
            bool known = data.Elements("drug").Any(d => (string)d.Attribute("gtin") == gtin);
            var lines = sns.Select(sn =>
            {
                string rc = !known ? "10209" : products.ContainsKey(Key(gtin, sn)) ? "10202" : Ok;
                if (rc == Ok) Add(new Product { Gtin = gtin, Sn = sn, Bn = V(r, "BN"), Xd = (DateTime?)r.Element("XD"), Holder = caller, Origin = origin });
                return new XElement("SNRESPONSE", new XElement("RC", rc));
            }).ToList();
            return new object[] { new XElement("NOTIFICATIONID", NextId()), new XElement("SNRESPONSELIST", lines) };
        }

        IEnumerable<object> CheckStatus(string caller, XElement r)
        {
            var lines = r.Element("PRODUCTLIST")?.Elements("PRODUCT").Select(e =>
            {
                products.TryGetValue(Key(V(e, "GTIN"), V(e, "SN")), out var p);
                // An unknown product comes back without a holder.
                return p == null ? new XElement("PRODUCT", new XElement("GTIN", V(e, "GTIN")), new XElement("SN", V(e, "SN")))
                    : new XElement("PRODUCT", new XElement("GTIN", p.Gtin), new XElement("SN", p.Sn), new XElement("BN", p.Bn),
                        p.Xd == null ? null : new XElement("XD", Date(p.Xd)), new XElement("GLN1", p.Holder), new XElement("GLN2", p.To));
            }).ToList();
            if (lines == null || lines.Count == 0) throw new RsdFault("20105");
            return new object[] { new XElement("NOTIFICATIONID", NextId()), new XElement("PRODUCTLIST", lines) };
        }

        static XElement Line(Product p, string rc) => new XElement("PRODUCT", new XElement("GTIN", p.Gtin), new XElement("SN", p.Sn), new XElement("BN", p.Bn),
            p.Xd == null ? null : new XElement("XD", Date(p.Xd)), rc == null ? null : new XElement("RC", rc));

        /// <summary>Takes into the caller's stock, and lists, the products of the dispatch still on their way to the caller.</summary>
        IEnumerable<object> AcceptDispatch(string caller, XElement r)
        {
            if (!dispatches.TryGetValue(V(r, "DISPATCHNOTIFICATIONID") ?? "", out var d) || d.To != caller) throw new RsdFault("20103");
            var lines = d.Products.Where(p => p.State == "Dispatched" && p.To == caller && products.ContainsKey(Key(p.Gtin, p.Sn))).ToList()
                .Select(p => Line(p, Accept(caller, p))).ToList();
            return new object[] { new XElement("NOTIFICATIONID", NextId()), new XElement("PRODUCTLIST", lines) };
        }

        IEnumerable<object> DispatchDetail(string caller, XElement r)
        {
            if (!dispatches.TryGetValue(V(r, "DISPATCHNOTIFICATIONID") ?? "", out var d) || (d.To != caller && d.From != caller)) throw new RsdFault("20103");
            return new object[] { new XElement("DISPATCHNOTIFICATIONID", d.Id), new XElement("FROMGLN", d.From), new XElement("TOGLN", d.To),
                new XElement("NOTIFICATIONDATE", Time(d.Date)), new XElement("PRODUCTLIST", d.Products.Select(p => Line(p, null))) };
        }

        IEnumerable<object> ErrorCodes() => new[] { new XElement("ERRORCODELIST", data.Elements("error").Select(e => new XElement("ERRORCODE",
            new XElement("CODE", (string)e.Attribute("code")), e.Elements("desc").Select(d => new XElement("ERRORCODEDESC", new XElement("DESCRIPTION", d.Value)))))) };

        /// <summary>Drugs by status: -1 (or none) all, 0 passive, 1 active.</summary>
        IEnumerable<object> Drugs(string status)
        {
            if (!string.IsNullOrEmpty(status) && status != "-1" && status != "0" && status != "1") throw new RsdFault("20107");
            return new[] { new XElement("DRUGLIST", data.Elements("drug")
                .Where(d => string.IsNullOrEmpty(status) || status == "-1" || (string)d.Attribute("status") == status)
                .Select(d => new XElement("DRUG", new XElement("GTIN", (string)d.Attribute("gtin")), new XElement("DRUGNAME", (string)d.Attribute("name"))))) };
        }

        /// <summary>Stakeholders of the city and type asked for (either may be left empty); GETALL adds the inactive ones.</summary>
        IEnumerable<object> Stakeholders(string caller, XElement r)
        {
            string city = V(r, "CITYID"), type = V(r, "STAKEHOLDERTYPE");
            bool all = (bool?)r.Element("GETALL") ?? false;
            var cities = data.Elements("region").Elements("city").ToDictionary(c => (string)c.Attribute("id"), c => (string)c.Attribute("name"));
            return new[] { new XElement("STAKEHOLDERLIST", data.Elements("stakeholder")
                .Where(s => (string.IsNullOrEmpty(city) || (string)s.Attribute("city") == city) && (string.IsNullOrEmpty(type) || (string)s.Attribute("type") == type) && (all || (bool)s.Attribute("active")))
                .Select(s => new XElement("STAKEHOLDER", new XElement("GLN", (string)s.Attribute("gln")), new XElement("STAKEHOLDERNAME", (string)s.Attribute("name")),
                    new XElement("CITYNAME", cities.GetValueOrDefault((string)s.Attribute("city"))), new XElement("ADDRESS", (string)s.Attribute("address")),
                    new XElement("ISACTIVE", (bool)s.Attribute("active") ? "true" : "false")))) };
        }

        IEnumerable<object> Upload(string caller, XElement r)
        {
            Receiver(r);
            var file = Convert.FromBase64String(V(r, "FILE") ?? "");
            var t = new Transfer { Id = ++lastId, From = caller, To = V(r, "TOGLN"), File = file, Md5 = Md5(file), Sent = DateTime.Now };
            transfers.Add(t);
            return new object[] { new XElement("TRANSFERID", t.Id), new XElement("MD5CHECKSUM", t.Md5) };
        }

        /// <summary>Only the receiver downloads a package; the first and last download times are kept.</summary>
        IEnumerable<object> Download(string caller, XElement r)
        {
            var t = transfers.FirstOrDefault(x => x.Id.ToString() == V(r, "TRANSFERID") && x.To == caller) ?? throw new RsdFault("20104");
            t.Last = DateTime.Now;
            t.First ??= t.Last;
            return new object[] { new XElement("FILE", Convert.ToBase64String(t.File)), new XElement("MD5CHECKSUM", t.Md5) };
        }

        /// <summary>The caller's packages sent within the dates and from or to the GLNs asked for; without GETALL only those not yet downloaded.</summary>
        IEnumerable<object> Query(string caller, XElement r)
        {
            DateTime start = (DateTime?)r.Element("STARTDATE") ?? DateTime.MinValue, end = ((DateTime?)r.Element("ENDDATE") ?? DateTime.MaxValue.Date).Date.AddDays(1);
            string from = V(r, "FROMGLN"), to = V(r, "TOGLN");
            bool all = (bool?)r.Element("GETALL") ?? false;
            return new[] { new XElement("TRANSFERDETAILLIST", transfers
                .Where(t => (t.From == caller || t.To == caller) && t.Sent >= start && t.Sent < end && (string.IsNullOrEmpty(from) || t.From == from)
                    && (string.IsNullOrEmpty(to) || t.To == to) && (all || t.First == null))
                .Select(t => new XElement("TRANSFERDETAIL", new XElement("TRANSFERID", t.Id), new XElement("FROMGLN", t.From), new XElement("TOGLN", t.To),
                    new XElement("MD5CHECKSUM", t.Md5), new XElement("SENDDATE", Time(t.Sent)),
                    t.First == null ? null : new XElement("FIRSTTRANSFERDATE", Time(t.First.Value)), t.Last == null ? null : new XElement("LASTTRANSFERDATE", Time(t.Last.Value))))) };
        }

        static string Md5(byte[] bytes)
        {
            using var md5 = MD5.Create();
            return string.Concat(md5.ComputeHash(bytes).Select(b => b.ToString("x2")));
        }
    }
}
