/*
 * Collects company details, activation data and hardware identifiers of the local machine and
 * posts them as JSON to a remote customer endpoint, either to register a new customer or to update
 * an existing one; it can also fetch one customer record by id. Main_AddCustomerAsync and
 * Main_UpdateCustomerAsync first await Get_Activ_Date, which fills the instance fields
 * ActivationCode, ActivationKey, SerialNumber, ActivationDate and ExpiryDate. They then read names
 * from T_InfoTb and an invoice count from T_INVHED, build the payload, and hand it to
 * AddCustomerAsync or UpdateCustomerAsync. The add path writes the returned customer id into
 * T_Company through a lazily created data context. The HTTP methods catch their own exceptions and
 * return an error response or null instead. Because the activation fields belong to the instance,
 * concurrent calls on one ApiClient share and overwrite them.
 */
using Newtonsoft.Json;
using RalteRex.DbClasses;
using RalteRex.DbClasses.New_Classes;
using System;
using System.Management;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace RalteRex.DbClasses
{
    // يستخدم هذا العميل مكتبة HttpClient لإجراء طلبات HTTP
    public class ApiClient
    {
        /// <summary>
        /// Backing field for db. It stays null until the property is first read.
        /// </summary>
        RalteRex.DbClasses.linqC.User_DataDataContext dbInstance;
        /// <summary>
        /// Creates the data context with the branch connection string on first access and reuses it
        /// after that. Only the add flow uses it, for the T_Company write.
        /// </summary>
        RalteRex.DbClasses.linqC.User_DataDataContext db
        {
            get
            {
                if (dbInstance == null)
                    dbInstance = new RalteRex.DbClasses.linqC.User_DataDataContext(RalteRex.SharedV.SharedSV.BranchCS);


                return dbInstance;
            }
        }

        /// <summary>
        /// Get_Activ_Date fills these fields and the payload builders read them. They are empty
        /// strings until that method runs, and they keep their last values between calls.
        /// </summary>
        string ActivationKey = "";
        string SerialNumber = "";
        string ActivationCode = "";
        string ActivationDate = "";
        string ExpiryDate = "";

        string P_Mather_Borde_serialNumber = "";
        /// <summary>
        /// Database helper for the plain SQL reads through Fill_DataTable. The T_Company write goes
        /// through db instead.
        /// </summary>
        RalteRex.DbClasses.New_Classes.Cls_DBCon c = new Cls_DBCon();


        /// <summary>
        /// The three endpoint addresses are static readonly, so they are resolved once, when the
        /// class is first used. A later change to the ApiClient setting is not picked up while the
        /// process runs.
        /// </summary>
        private static readonly string ApiUrl = Crm("https://crm.example/PROF_CRM/add_customers.php");
        private static readonly string ApiBaseUrl = Crm("https://crm.example/PROF_CRM/get_one_cust.php");
        private static readonly string ApiUpdateUrl = Crm("https://crm.example/PROF_CRM/update_customer.php");
        /// <summary>
        /// The appSettings entry ApiClient (App.config) puts another CRM host before the path; without
        /// it the address stays.
        /// </summary>
        static string Crm(string url)
        {
            string host = System.Configuration.ConfigurationManager.AppSettings["ApiClient"];
            // Only the path of the built-in address is kept, so its host and any query part are
            // dropped. Trimming a trailing slash from the setting leaves exactly one slash before
            // PROF_CRM.
            return host == null ? url : host.TrimEnd('/') + new Uri(url).AbsolutePath;
        }
        /// <summary>
        /// One HttpClient is reused for every request this instance sends.
        /// </summary>
        private readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Registers this installation as a new customer. It awaits Get_Activ_Date first because
        /// the payload reads the activation fields that method fills.
        /// </summary>
        public async Task Main_AddCustomerAsync()
        {
            await Get_Activ_Date();

            String P_CustomerNameAr = "";
            String P_CustomerNameEn = "";
            String Tax2_melrono_Count = "";

            System.Data.DataTable dt_Profile = new System.Data.DataTable();
            System.Data.DataTable dt_Count = new System.Data.DataTable();

            // Reads key/value rows: fldFlag rTrwes1 supplies P_CustomerNameAr and lTrwes1 supplies
            // P_CustomerNameEn. If a flag appears more than once, the last row wins. If a flag is
            // missing, the name stays empty.
            dt_Profile = c.Fill_DataTable("SELECT * FROM  T_InfoTb");
            foreach (System.Data.DataRow dr in dt_Profile.Rows)
            {
                if (Convert.ToString(dr["fldFlag"]) == "rTrwes1")
                {
                    P_CustomerNameAr = Convert.ToString(dr["fldValue"]);
                }
                if (Convert.ToString(dr["fldFlag"]) == "lTrwes1")
                {
                    P_CustomerNameEn = Convert.ToString(dr["fldValue"]);
                }

                if (Convert.ToString(dr["fldFlag"]) == "lTrwes2")
                {

                }
            }

            // Counts invoices that are not deleted, not cleared and have Is_Tax2_Actev set. The
            // count is sent as text, or "0" when no row comes back.
            String sql = @"select count( t.InvHed_ID )  from T_INVHED t  where t.Is_Tax2_Actev='true' and t.Is_CLEARED='false'  and t.IfDel = 0 ";
            dt_Count = c.Fill_DataTable(sql);
            if (dt_Count.Rows.Count > 0)
            {
                Tax2_melrono_Count = Convert.ToString(dt_Count.Rows[0][0]);
            }
            else
            {
                Tax2_melrono_Count = "0";
            }


            // Reads the motherboard serial fresh here. This value is separate from the one
            // Get_Activ_Date stores in P_Mather_Borde_serialNumber.
            string mbSerial = GetMotherboardSerialNumber();

            // إنشاء كائن العميل الجديد
            var newCustomer = new Customer
            {
                CustomerNameAr = P_CustomerNameAr,
                CustomerNameEn = P_CustomerNameEn,
                Mobile1 = Cls_T_Company.Mobl,
                Mobile2 = Cls_T_Company.Tel1,
                Email = Cls_T_Company.Eamil,
                Address = Cls_T_Company.Adder,
                TaxNumber = Cls_T_Company.Tax_no,
                CommercialRegister = Cls_T_Company.Crn,
                ZipCode = Cls_T_Company.Symbl,
                IsSystemActive = 1,             // نظام نشط
                ActivationCode = ActivationCode,
                SerialNumber = SerialNumber,
                ActivationKey = ActivationKey,
                ActivationDate = ActivationDate,
                IsCustomerActive = Convert.ToInt32(Cls_T_Company.Is_Tax2_Actev), // العميل نشط
                ExpiryDate = ExpiryDate,
                is_online = 1,
                last_seen = DateTime.Now.ToString("yyyy/MM/dd  HH:mm:ss"),
                added_date = DateTime.Now.ToString("yyyy/MM/dd  HH:mm:ss"),
                added_by_user_id = 0,
                Notes = "تمت الإضافة من خلال تطبيق سطح المكتب.",
                NoSireal_PCtes = mbSerial,
                Tax2_melrono_Count = Tax2_melrono_Count,
                PC_Name = Environment.MachineName
            };

            // إضافة العميل
            var result = await AddCustomerAsync(newCustomer);

            // Compares the status case-sensitively with "success". Failures from AddCustomerAsync
            // arrive here as Status "error", not as exceptions.
            if (result.Status == "success")
            {
                try
                {
                    // Writes the server-assigned id into Cop_ID_App of every T_Company row,
                    // because the statement has no WHERE clause. Any error from this write is
                    // swallowed, so the success message below is still printed.
                    sql = $@"
                  update T_Company set Cop_ID_App = " + result.CustomerId.ToString() + @" ";
                    db.ExecuteCommand(sql);
                }
                catch (Exception ex)
                {

                }
                Console.WriteLine($"Customer added successfully!");
            }
            else
            {
                Console.WriteLine($"Failed to add customer.");
            }

        }

        /// <summary>
        /// Serializes the customer as UTF-8 JSON, posts it to ApiUrl and returns the parsed reply.
        /// </summary>
        public async Task<ApiResponse> AddCustomerAsync(Customer newCustomer)
        {
            try
            {
                // 2. تحويل الكائن إلى سلسلة JSON
                string jsonPayload = JsonConvert.SerializeObject(newCustomer);
                StringContent content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                // 3. إرسال طلب POST
                HttpResponseMessage response = await client.PostAsync(ApiUrl, content);

                string responseString = await response.Content.ReadAsStringAsync();

                // 4. تحليل البيانات والتحقق من حالة الاستجابة
                var apiResponse = JsonConvert.DeserializeObject<ApiResponse>(responseString);

                // For a non-2xx reply, the server's parsed message is discarded. The result is
                // replaced with one that carries only the status code.
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine($"API Response Status: {apiResponse.Status}");
                    Console.WriteLine($"API Response Message: {apiResponse.Message}");
                    if (apiResponse.CustomerId.HasValue)
                    {
                        Console.WriteLine($"New Customer ID: {apiResponse.CustomerId.Value}");
                    }
                    return apiResponse; // نجاح العملية
                }
                else
                {
                    // التعامل مع أخطاء HTTP (مثل 400, 404, 500)
                    Console.WriteLine($"Error: API call failed with status code {response.StatusCode}.");
                    Console.WriteLine("Response Body: " + responseString);
                    return new ApiResponse { Status = "error", Message = $"HTTP Error: {response.StatusCode}" };
                }
            }
            catch (HttpRequestException e)
            {
                // التعامل مع أخطاء الشبكة
                Console.WriteLine($"Request exception: {e.Message}");
                return new ApiResponse { Status = "error", Message = $"Request failed: {e.Message}" };
            }
            catch (Exception e)
            {
                // التعامل مع أي أخطاء أخرى
                Console.WriteLine($"An unexpected error occurred: {e.Message}");
                return new ApiResponse { Status = "error", Message = $"Unexpected error: {e.Message}" };
            }
        }

        /// <summary>
        /// Takes an existing record, such as one returned by GetSingleCustomerAsync, and overwrites
        /// its fields with current local values before sending it. Fields not set here, such as
        /// added_date, keep whatever customerData already carried.
        /// </summary>
        public async Task Main_UpdateCustomerAsync(get_Customer customerData)
        {
            await Get_Activ_Date();

            String Tax2_melrono_Count = "";

            System.Data.DataTable dt_Count = new System.Data.DataTable();

            String sql = @"select count( t.InvHed_ID )  from T_INVHED t  where t.Is_Tax2_Actev='true' and t.Is_CLEARED='false'  and t.IfDel = 0 ";
            dt_Count = c.Fill_DataTable(sql);
            if (dt_Count.Rows.Count > 0)
            {
                Tax2_melrono_Count = Convert.ToString(dt_Count.Rows[0][0]);
            }
            else
            {
                Tax2_melrono_Count = "0";
            }




            string mbSerial = GetMotherboardSerialNumber();

            // CopNam is the default for CustomerNameAr, and CustomerNameEn is cleared. The
            // T_InfoTb loop below replaces either name when its flag row exists.
            customerData.CustomerNameAr = Cls_T_Company.CopNam;
            customerData.CustomerNameEn = "";
            customerData.Mobile1 = Cls_T_Company.Mobl;
            customerData.Mobile2 = Cls_T_Company.Tel1;
            customerData.Email = Cls_T_Company.Eamil;
            customerData.Address = Cls_T_Company.Adder;
            customerData.TaxNumber = Cls_T_Company.Tax_no;
            customerData.CommercialRegister = Cls_T_Company.Crn;
            customerData.ZipCode = Cls_T_Company.Symbl;
            customerData.IsSystemActive = 1;
            customerData.ActivationCode = ActivationCode;
            customerData.SerialNumber = SerialNumber;
            customerData.ActivationKey = ActivationKey;
            customerData.ActivationDate = ActivationDate;
            customerData.IsCustomerActive = Convert.ToInt32(Cls_T_Company.Is_Tax2_Actev);
            customerData.ExpiryDate = ExpiryDate;
            customerData.is_online = 1;
            customerData.last_seen = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            customerData.added_by_user_id = 0;
            customerData.Notes = "تمت الإضافة من خلال نظام  MINEMEX";
            customerData.Tax2_melrono_Count = Tax2_melrono_Count;
            customerData.NoSireal_PCtes = mbSerial;
            customerData.PC_Name = Environment.MachineName;

            // T_InfoTb is read after the fixed assignments, so its names take precedence over
            // CopNam and the empty English name.
            System.Data.DataTable dt_Profile = new System.Data.DataTable();
            dt_Profile = c.Fill_DataTable("SELECT * FROM  T_InfoTb");
            foreach (System.Data.DataRow dr in dt_Profile.Rows)
            {
                if (Convert.ToString(dr["fldFlag"]) == "rTrwes1")
                {
                    customerData.CustomerNameAr = Convert.ToString(dr["fldValue"]);
                }
                if (Convert.ToString(dr["fldFlag"]) == "lTrwes1")
                {
                    customerData.CustomerNameEn = Convert.ToString(dr["fldValue"]);
                }

                if (Convert.ToString(dr["fldFlag"]) == "lTrwes2")
                {

                }
            }
            // The result is only logged to the console. The caller receives no status from this
            // method.
            var result = await UpdateCustomerAsync(customerData);

            if (result.Status == "success")
            {
                Console.WriteLine($"Customer added successfully!");
            }
            else
            {
                Console.WriteLine($"Failed to add customer.");
            }

        }

        // --- دالة لتحديث بيانات عميل موجود ---
        public async Task<ApiResponse_Update> UpdateCustomerAsync(get_Customer customerData)
        {
            try
            {
                // Serialize the entire get_Customer object
                string jsonPayload = JsonConvert.SerializeObject(customerData);
                var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");

                // Send POST request to the update endpoint
                HttpResponseMessage response = await client.PostAsync(ApiUpdateUrl, content);

                string responseString = await response.Content.ReadAsStringAsync();

                var apiResponse = JsonConvert.DeserializeObject<ApiResponse_Update>(responseString);

                if (response.IsSuccessStatusCode)
                {
                    return apiResponse; // Success
                }
                else
                {
                    Console.WriteLine($"Error: API call failed with status code {response.StatusCode}.");
                    return new ApiResponse_Update { Status = "error", Message = $"HTTP Error: {response.StatusCode}" };
                }
            }
            catch (HttpRequestException e)
            {
                Console.WriteLine($"Request exception: {e.Message}");
                return new ApiResponse_Update { Status = "error", Message = $"Request failed: {e.Message}" };
            }
            catch (Exception e)
            {
                Console.WriteLine($"An unexpected error occurred: {e.Message}");
                return new ApiResponse_Update { Status = "error", Message = $"Unexpected error: {e.Message}" };
            }
        }

        /// <summary>
        /// Sends a GET with the id in the query string. It returns Data only when the HTTP call
        /// succeeds and Status equals "success". Every other outcome, including exceptions, returns
        /// null, so callers must check for null.
        /// </summary>
        public async Task<get_Customer> GetSingleCustomerAsync(int customerId)
        {
            try
            {
                string apiUrl = $"{ApiBaseUrl}?id={customerId}";
                HttpResponseMessage response = await client.GetAsync(apiUrl);

                string jsonResponse = await response.Content.ReadAsStringAsync();

                // Deserialize the entire response, including the 'data' object
                var apiResponse = JsonConvert.DeserializeObject<ApiResponse_Data>(jsonResponse);

                if (response.IsSuccessStatusCode && apiResponse.Status == "success")
                {
                    return apiResponse.Data;
                }
                else
                {
                    // The null-conditional guards against an empty body that deserialized to null.
                    Console.WriteLine("Error fetching customer: " + (apiResponse?.Message ?? "HTTP error"));
                    return null;
                }
            }
            catch (HttpRequestException e)
            {
                Console.WriteLine("Request exception: " + e.Message);
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine("An unexpected error occurred: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills the activation fields from three sources in turn: the C: volume serial, a registry
        /// key and the baseboard. Each part has its own try, so a failure in one does not stop the
        /// others.
        /// </summary>
        private async Task Get_Activ_Date()
        {

            try
            {
                ActivationCode = "";

                var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk");
                foreach (ManagementObject wmi_HD in searcher.Get())
                {
                    if (Convert.ToString(wmi_HD["Caption"]).ToUpper() == "C:")
                    {
                        try
                        {
                            // Parses the C: volume serial as hex, takes its absolute value and
                            // writes it in decimal. Example: "0000001A" becomes 26. Appending an
                            // OS major version of 10 then gives "2610". A parse or overflow error
                            // leaves ActivationCode empty, and the loop simply continues.
                            ActivationCode = Convert.ToString(Math.Abs(Convert.ToInt32(Convert.ToString(wmi_HD["VolumeSerialNumber"]).Trim(), 16)));
                            try
                            {
                                ActivationCode = ActivationCode + Convert.ToString(Environment.OSVersion.Version.Major);
                                break;
                            }
                            catch
                            {
                                ActivationCode = ActivationCode + "";
                                break;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                // Fallback when no C: drive produced a code. It keeps the MAC ID characters that
                // Program.sIsNumeric accepts and removes any dashes among them.
                if (ActivationCode.Trim() == "")
                {
                    var usb = new USBSerialNumber();
                    string SystemMACID = usb.GetSystemMACID();
                    ActivationCode = "";
                    foreach (var c in SystemMACID)
                    {
                        if (Program.sIsNumeric(Convert.ToString(c)))
                        {
                            ActivationCode = ActivationCode + c.ToString();
                        }
                    }
                    ActivationCode = ActivationCode.Replace("-", "");
                }
            }
            catch (Exception ex)
            {

            }

            try
            {
                ActivationKey = "";
                SerialNumber = "";
                // Opens the key under HKEY_CURRENT_USER with write access. If the key is missing,
                // hKey is null and the read throws. A SSSActivationNo value that does not parse as
                // a long also throws. Both cases reach the catch, which clears the key and serial
                // but leaves the two dates as they were.
                Microsoft.Win32.RegistryKey hKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\PRF ANd Setting\TalsaRen\Register", true);
                long regval = long.Parse(Convert.ToString(hKey.GetValue("SSSActivationNo")));
                ActivationKey = Convert.ToString(regval);
                SerialNumber = Convert.ToString(hKey.GetValue("vSr"));
                if (ActivationKey != "")
                {
                    ActivationDate = Convert.ToString(hKey.GetValue("DTSupport_End"));
                    ExpiryDate = Convert.ToString(hKey.GetValue("DTSupport_Start"));
                }
                else
                {
                    ActivationDate = "";
                    ExpiryDate = "";
                }


            }
            catch (Exception ex)
            {
                ActivationKey = "";
                SerialNumber = "";
            }

            try
            {
                // Stores the first baseboard serial in P_Mather_Borde_serialNumber. It falls back
                // to one fixed text when no board is listed and another when the query fails or
                // the serial is null.
                string serialNumber = "غير متوفر";
                try
                {
                    // تحديد الأعمدة: SerialNumber هو رقم اللوحة الأم
                    var searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                    ManagementObjectCollection information = searcher.Get();

                    foreach (ManagementObject obj in information)
                    {
                        // نأخذ أول نتيجة فقط
                        serialNumber = obj["SerialNumber"].ToString();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    serialNumber = "خطأ في الجلب";
                }

                P_Mather_Borde_serialNumber = serialNumber;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Returns the first non-null baseboard serial, trimmed. It returns a fixed placeholder
        /// when none is found and a different text on a WMI error, so it never returns null or
        /// throws.
        /// </summary>
        public string GetMotherboardSerialNumber()
        {
            // قيمة افتراضية في حال فشل العملية
            string serialNumber = "غير متوفر";

            try
            {
                // تحديد الكلاس: Win32_BaseBoard هو وصف كروت الأم (Motherboard)
                var searcher = new ManagementObjectSearcher("SELECT Product, SerialNumber FROM Win32_BaseBoard");
                ManagementObjectCollection information = searcher.Get();

                foreach (ManagementObject obj in information)
                {
                    // نتحقق من وجود الرقم التسلسلي
                    if (obj["SerialNumber"] != null)
                    {
                        serialNumber = $"{obj["SerialNumber"]}";
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // في حال حدوث خطأ في الصلاحيات أو الوصول
                Console.WriteLine("حدث خطأ أثناء جلب الرقم التسلسلي: " + ex.Message);
                serialNumber = "خطأ";
            }

            // تنظيف الرقم التسلسلي من المسافات الزائدة
            return serialNumber.Trim();
        }


    }
}
