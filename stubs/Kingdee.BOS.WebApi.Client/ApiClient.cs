/*
 * Stand-in for the K3 Cloud ERP server and its web API client (Kingdee.BOS.WebApi.Client), which can't be had
 * here. It keeps the documents in memory, for the life of the process:
 * - Login is true when the URL and the account, user and password are all non-empty;
 * - Save parses the document (args[1]) as strict JSON and keeps it by form id (args[0]) and Model.FBillNo,
 *   answering {"Result":{"ResponseStatus":{"IsSuccess":true},"Number":"<FBillNo>"}}; a document that is not
 *   well-formed JSON or has no Model answers "IsSuccess":false with the reason;
 * - Submit and Audit ({"Numbers":[...]}) answer true only for numbers saved before under that form id.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Kingdee.BOS.WebApi.Client
{
    public class ApiClient
    {
        private static readonly Dictionary<string, string> oDocuments = new Dictionary<string, string>();
        private readonly string sServerUrl;
        private bool bLogin;

        public ApiClient(string serverUrl)
        {
            sServerUrl = serverUrl;
        }

        public bool Login(string acctID, string userName, string password, int lcid)
        {
            bLogin = !string.IsNullOrEmpty(sServerUrl) && !string.IsNullOrEmpty(acctID)
                && !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password);
            return bLogin;
        }

        public T Execute<T>(string serviceName, object[] parameters)
        {
            string sService = serviceName.Substring(serviceName.LastIndexOf('.') + 1);
            return (T)(object)Answer(sService, Convert.ToString(parameters[0]), Convert.ToString(parameters[1]));
        }

        private static string Result(bool bSuccess, string sNumber, string sMessage)
        {
            return "{\"Result\":{\"ResponseStatus\":{\"IsSuccess\":" + (bSuccess ? "true" : "false")
                + (bSuccess ? "" : ",\"Errors\":[{\"Message\":" + JsonSerializer.Serialize(sMessage) + "}]") + "}"
                + (sNumber == null ? "" : ",\"Number\":" + JsonSerializer.Serialize(sNumber)) + "}}";
        }

        private string Answer(string sService, string sFormId, string sData)
        {
            if (!bLogin)
            {
                return Result(false, null, "not logged in");
            }
            try
            {
                using (JsonDocument oDoc = JsonDocument.Parse(sData))
                {
                    JsonElement oRoot = oDoc.RootElement;
                    JsonElement oItem;
                    lock (oDocuments)
                    {
                        if (sService == "Save")
                        {
                            if (oRoot.ValueKind != JsonValueKind.Object || !oRoot.TryGetProperty("Model", out oItem) || oItem.ValueKind != JsonValueKind.Object)
                            {
                                return Result(false, null, "the document has no Model");
                            }
                            string sNumber = oItem.TryGetProperty("FBillNo", out oItem) ? oItem.ToString() : "";
                            oDocuments[sFormId + "|" + sNumber] = sData;
                            return Result(true, sNumber, null);
                        }
                        if (oRoot.ValueKind != JsonValueKind.Object || !oRoot.TryGetProperty("Numbers", out oItem) || oItem.GetArrayLength() == 0)
                        {
                            return Result(false, null, "no Numbers");
                        }
                        foreach (JsonElement oNumber in oItem.EnumerateArray())
                        {
                            if (!oDocuments.ContainsKey(sFormId + "|" + oNumber))
                            {
                                return Result(false, oNumber.ToString(), sFormId + " " + oNumber + " was not saved");
                            }
                        }
                        return Result(true, oItem[0].ToString(), null);
                    }
                }
            }
            catch (Exception e)
            {
                return Result(false, null, e.Message);
            }
        }
    }
}
