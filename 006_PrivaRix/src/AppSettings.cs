using System;
using System.Xml;

namespace PrivaRix
{
    /// <summary>
    /// Static settings; the initialisers act as defaults only until LoadXml runs.
    /// </summary>
    public class AppSettings
    {
        public static int DeviceId = 123456;
        public static int AlternateDeviceId = 123;
        public static int ReadingIntervalInSeconds = 2;
        public static int LogoutTimeoutRegistrator = 2;
        public static int LogoutTimeoutPrinter = 60;
        public static string AxaptaUrl = "http://intranet.example/r/";
        public static string NORVANIXPrinterName = "ZDesigner gk420t";
        public static string PrinterUrl = "http://intranet.example/r/toiming.php";
        public static string PrinterName = "ZDesigner gk420t";
        public static int PrintingResponceTimeout = 2;
        public static int StoreStateRefreshTimeout = 30;
        public static string StoreId = "";
        
        public static bool IsRegistrationMode = true;

        public static bool IsLineControlOn = false;
        public static int LineCheckInterval = 5;
        public static string LineNumber = "1";

        public static void LoadXml(string xml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external entities or DTDs named in the document are not fetched.
            xmlDoc.XmlResolver = null;
            // Malformed XML throws here, before any setting is changed.
            xmlDoc.LoadXml(xml);

            string tmp = getXmlValue(xmlDoc, "DeviceId");
            // TryParse writes 0 when the element is missing or not a number, so the default above
            // is replaced by 0, not kept.
            Int32.TryParse(tmp, out DeviceId);
            tmp = getXmlValue(xmlDoc, "AlternateDeviceId");
            Int32.TryParse(tmp, out AlternateDeviceId);
            
            tmp = getXmlValue(xmlDoc, "ReadingIntervalInSeconds");
            Int32.TryParse(tmp, out ReadingIntervalInSeconds);

            tmp = getXmlValue(xmlDoc, "LogoutTimeoutRegistrator");
            Int32.TryParse(tmp, out LogoutTimeoutRegistrator);

            tmp = getXmlValue(xmlDoc, "LogoutTimeoutPrinter");
            Int32.TryParse(tmp, out LogoutTimeoutPrinter);

            // A missing element sets each string setting to null.
            AxaptaUrl = getXmlValue(xmlDoc, "AxaptaUrl");
            NORVANIXPrinterName = getXmlValue(xmlDoc, "NORVANIXPrinterName");
            PrinterUrl= getXmlValue(xmlDoc, "PrinterUrl");
            PrinterName = getXmlValue(xmlDoc, "PrinterName");

            tmp = getXmlValue(xmlDoc, "PrintingResponceTimeout");
            Int32.TryParse(tmp, out PrintingResponceTimeout);

            tmp = getXmlValue(xmlDoc, "StoreStateRefreshTimeout");
            Int32.TryParse(tmp, out StoreStateRefreshTimeout);

            StoreId = getXmlValue(xmlDoc, "StoreId");

            tmp = getXmlValue(xmlDoc, "IsRegistrationMode");
            // Only the exact text "1" enables a flag; a missing element gives false.
            IsRegistrationMode = "1".Equals(tmp);

            tmp = getXmlValue(xmlDoc, "IsLineControlOn");
            IsLineControlOn = "1".Equals(tmp);

            tmp = getXmlValue(xmlDoc, "LineCheckInterval");
            Int32.TryParse(tmp, out LineCheckInterval);

            LineNumber = getXmlValue(xmlDoc, "LineNumber");
        }

        private static string getXmlValue(XmlDocument xmlDoc, string elementName)
        {
            // Matches at any depth; with duplicate elements the first in document order wins.
            XmlNodeList nl = xmlDoc.GetElementsByTagName(elementName);
            string retVal = null;
            if (nl.Count > 0)
            {
                retVal = nl[0].InnerText;
            }
            return retVal;
        }
    }
}
