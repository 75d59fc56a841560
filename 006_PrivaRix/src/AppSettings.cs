/*
 * Holds the application's settings as static fields and overwrites them from an XML string.
 * LoadXml parses the text, then reads each of the 16 settings by element name through getXmlValue
 * and assigns only values that are present. Integers must parse, strings are taken as they are,
 * and flags are compared with "1". Because the fields are static and shared, a later call is
 * applied on top of earlier ones, and a setting absent from every document keeps its initial
 * value.
 */
using System;
using System.Xml;

namespace PrivaRix
{
    /// <summary>
    /// Static settings; the initialisers are the defaults that LoadXml keeps for a setting it lacks.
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
            // With no resolver, external DTDs or entities referenced by the text are not fetched.
            xmlDoc.XmlResolver = null;
            // Malformed text throws here before any field is assigned, so a bad document leaves
            // every setting unchanged.
            xmlDoc.LoadXml(xml);

            string tmp = getXmlValue(xmlDoc, "DeviceId");
            // A setting whose element is missing or not a number keeps its value.
            int value;
            // Int32.TryParse returns false for null, so a missing element needs no separate check;
            // surrounding whitespace such as " 5 " still parses to 5.
            if (Int32.TryParse(tmp, out value)) DeviceId = value;
            tmp = getXmlValue(xmlDoc, "AlternateDeviceId");
            if (Int32.TryParse(tmp, out value)) AlternateDeviceId = value;
            
            tmp = getXmlValue(xmlDoc, "ReadingIntervalInSeconds");
            if (Int32.TryParse(tmp, out value)) ReadingIntervalInSeconds = value;

            tmp = getXmlValue(xmlDoc, "LogoutTimeoutRegistrator");
            if (Int32.TryParse(tmp, out value)) LogoutTimeoutRegistrator = value;

            tmp = getXmlValue(xmlDoc, "LogoutTimeoutPrinter");
            if (Int32.TryParse(tmp, out value)) LogoutTimeoutPrinter = value;

            // A missing element keeps the string setting's value.
            AxaptaUrl = getXmlValue(xmlDoc, "AxaptaUrl") ?? AxaptaUrl;
            NORVANIXPrinterName = getXmlValue(xmlDoc, "NORVANIXPrinterName") ?? NORVANIXPrinterName;
            PrinterUrl= getXmlValue(xmlDoc, "PrinterUrl") ?? PrinterUrl;
            PrinterName = getXmlValue(xmlDoc, "PrinterName") ?? PrinterName;

            tmp = getXmlValue(xmlDoc, "PrintingResponceTimeout");
            if (Int32.TryParse(tmp, out value)) PrintingResponceTimeout = value;

            tmp = getXmlValue(xmlDoc, "StoreStateRefreshTimeout");
            if (Int32.TryParse(tmp, out value)) StoreStateRefreshTimeout = value;

            // An empty element such as <StoreId/> yields "" rather than null, so it replaces the
            // current value with an empty string.
            StoreId = getXmlValue(xmlDoc, "StoreId") ?? StoreId;

            tmp = getXmlValue(xmlDoc, "IsRegistrationMode");
            // Only the exact text "1" enables a flag; a missing element keeps its value.
            if (tmp != null) IsRegistrationMode = "1".Equals(tmp);

            tmp = getXmlValue(xmlDoc, "IsLineControlOn");
            // The comparison is exact and untrimmed, so "true", "yes" or " 1" all set the flag to
            // false.
            if (tmp != null) IsLineControlOn = "1".Equals(tmp);

            tmp = getXmlValue(xmlDoc, "LineCheckInterval");
            if (Int32.TryParse(tmp, out value)) LineCheckInterval = value;

            LineNumber = getXmlValue(xmlDoc, "LineNumber") ?? LineNumber;
        }

        /// <summary>
        /// GetElementsByTagName matches the name at any depth, so a setting can sit anywhere in the
        /// document; the result is null only when no element has that name.
        /// </summary>
        private static string getXmlValue(XmlDocument xmlDoc, string elementName)
        {
            XmlNodeList nl = xmlDoc.GetElementsByTagName(elementName);
            string retVal = null;
            if (nl.Count > 0)
            {
                // When the name appears more than once, only the first match in document order
                // counts; InnerText joins the text of all its descendants.
                retVal = nl[0].InnerText;
            }
            return retVal;
        }
    }
}
