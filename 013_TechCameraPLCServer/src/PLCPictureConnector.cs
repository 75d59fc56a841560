/*
 * Polls a PLC for a new picture and, when the picture name the PLC reports differs from the last
 * one handled, reads the measurement values from the PLC. It then converts the matching bitmap in
 * the FTP folder to JPEG and passes the JPEG and the values to PLCConnector.SaveFTPData. The last
 * handled name is kept in a static field across timer ticks, and the newest database row sets it
 * on first use. Each call opens its own PLC session and closes it at the end. After a successful
 * save it deletes the folder's bitmaps and writes to the flag address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Util;
using System.Net;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace TechCameraPLCServer
{
    static class PLCPictureConnector
    {
        static readonly string PLC_IP = Properties.Settings.Default.PLCIP;
        static readonly int PLC_PORT = Properties.Settings.Default.PLCPort;
        private const int SOCKET_RECEIVE_TIMEOUT = 5000;
        private const string CMD_HEADER = "800002000000000100";// 800002000000 + 0001 PC number + 00
        private const int ADDRESS_PIC_FLAG = 49;// 0x0031;
        private const int ADDRESS_PIC_NR = 50;// 0x0032;
        private const int ADDRESS_FLICK_LENGTH = 51;// 0x0033;
        private const int ADDRESS_SHAPE = 52;// 0x0034;
        private const int ADDRESS_SEEN = 53;// 0x0035;
        private const int ADDRESS_CAMERA_POS = 54;// 0x0036;
        private const int ADDRESS_YYMM = 55;// 0x0037;
        private const int ADDRESS_DDHH = 56;// 0x0038;
        private const int ADDRESS_MMSS = 57;// 0x0039;
        private const int ADDRESS_PIC_NAME = 58;// 0x003a;
        private const int ADDRESS_AREA = 30;// 0x001E;
        private const int ADDRESS_ROOM_TMP = 1099;// 0x044B;
        /// <summary>
        /// Name of the last picture handled, compared with the name the PLC reports to decide
        /// whether a tick has work. It is set only after a successful save, so a skipped or failed
        /// tick is retried on the next one.
        /// </summary>
        private static string lastFileName;

        public static void StartProcessing()
        {
            // Sets the cache from the newest measurement row. If the table is empty or the column
            // is null, the field stays empty and this query runs again on the next tick. Errors
            // here are outside the try below and leave the method before any PLC work.
            if (string.IsNullOrEmpty(lastFileName))
            {
                using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT TOP 1 [filename_byr] FROM [measurment_new] ORDER BY [created_date] DESC";
                        cmd.Parameters.Clear();

                        // TOP 1 returns at most one row, so the loop sets the field at most once.
                        SqlDataReader dataReader = cmd.ExecuteReader();
                        while (dataReader.Read())
                        {
                            if (!dataReader.IsDBNull(dataReader.GetOrdinal("filename_byr")))
                            {
                                lastFileName = dataReader.GetString(dataReader.GetOrdinal("filename_byr"));
                            }
                        }
                        dataReader.Close();
                    }

                }
            }

            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(PLC_IP), PLC_PORT);
            PlcConnector plc = new PlcConnector(PLC_IP, PLC_PORT, SOCKET_RECEIVE_TIMEOUT, CMD_HEADER);
            try
            {
                // If the connection fails, nothing is read, but Deinitialize below still runs.
                if (plc.Initialize())
                {
                    // Each address is formatted as four hex digits: 58 becomes "3A", padded to
                    // "003A", which gives "82003A00000F". The returned hex string is turned into
                    // ASCII before the comparison.
                    string ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}00000F", ADDRESS_PIC_NAME.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 44, true);
                    string nameStr = plc.HexString2Ascii(ret);
                    // Any change of name, not just a newer one, starts processing.
                    if (string.IsNullOrEmpty(lastFileName) || lastFileName != nameStr)
                    {
                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000001", ADDRESS_PIC_NR.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, true);
                        // Used below as a 1-based index into the folder's bitmaps.
                        int picNr = int.Parse(ret, System.Globalization.NumberStyles.HexNumber);

                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000001", ADDRESS_FLICK_LENGTH.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, true);
                        // The raw value is in tenths: 123 becomes 12.3.
                        float flickLength = int.Parse(ret, System.Globalization.NumberStyles.HexNumber) / 10f;

                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000001", ADDRESS_SHAPE.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, true);
                        int shapeInt = int.Parse(ret, System.Globalization.NumberStyles.HexNumber);
                        // Codes 0x000A to 0x0011 map to letter codes, and any other value keeps
                        // "N".
                        string shapeStr = "N";
                        switch (shapeInt)
                        {
                            case 0x000A: shapeStr = "I"; break;
                            case 0x000B: shapeStr = "AI"; break;
                            case 0x000C: shapeStr = "A"; break;
                            case 0x000D: shapeStr = "AD"; break;
                            case 0x000E: shapeStr = "D"; break;
                            case 0x000F: shapeStr = "AF"; break;
                            case 0x0010: shapeStr = "F"; break;
                            case 0x0011: shapeStr = "DP"; break;
                        }

                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000001", ADDRESS_SEEN.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, true);
                        int seenInt = int.Parse(ret, System.Globalization.NumberStyles.HexNumber);
                        // Values outside 0x000A to 0x000C leave this empty.
                        string seenStr = "";
                        switch (seenInt)
                        {
                            case 0x000A: seenStr = "C1"; break;
                            case 0x000B: seenStr = "C2"; break;
                            case 0x000C: seenStr = "C3"; break;
                        }

                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000003", ADDRESS_YYMM.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 20, true);
                        // The three words read from the YYMM address must give exactly twelve
                        // digits in yyMMddHHmmss order. Otherwise ParseExact throws, and the outer
                        // catch ends this tick with nothing saved.
                        DateTime date = DateTime.ParseExact(ret, "yyMMddHHmmss", null);

                        
                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000001", ADDRESS_AREA.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, true);
                        int area = int.Parse(ret, System.Globalization.NumberStyles.HexNumber);

                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000001", ADDRESS_CAMERA_POS.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, true);
                        int cameraPos = int.Parse(ret, System.Globalization.NumberStyles.HexNumber);


                        ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}000001", ADDRESS_ROOM_TMP.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, true);
                        // Unlike the other values, this word is decoded as ASCII text and parsed
                        // as an invariant-culture float, not as a hex integer.
                        float roomTemp = float.Parse(plc.HexString2Ascii(ret), System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture);

                        string data = "Got data, flickLength=" + flickLength + " shape=" + shapeStr + " seen=" + seenStr
                            + " area=" + area + " picNr=" + picNr + " roomTemp=" + roomTemp;
                        Logger.Log(data);

                        DirectoryInfo directory = new DirectoryInfo(Properties.Settings.Default.FTPFolder);
                        var files = directory.GetFileSystemInfos("*.bmp", SearchOption.TopDirectoryOnly); //just bitmaps in the folder
                        bool saved = false;

                        try
                        {
                            // When there are fewer bitmaps than the picture number, nothing is
                            // saved, the flag is not written and the cache stays the same, so the
                            // next tick tries again.
                            if (files != null && files.Length >= picNr)
                            {
                                string currentPath = files[picNr - 1].FullName;
                                // The JPEG is written next to the bitmap with ".jpg" appended, so
                                // "a.bmp" gives "a.bmp.jpg". The cleanup loop below finds it by
                                // the same rule.
                                string newPath = currentPath + ".jpg";
                                string filename = files[picNr - 1].Name;
                                Logger.Log("Try reading the file: " + filename + " from " + currentPath);

                                using (MemoryStream ms = new MemoryStream())
                                using (FileStream fs = File.OpenRead(currentPath))
                                {
                                    // The bitmap is decoded from this in-memory copy of the file.
                                    fs.CopyTo(ms);

                                    using (Bitmap image = new Bitmap(ms))
                                    {
                                        ImageCodecInfo myImageCodecInfo;
                                        System.Drawing.Imaging.Encoder myEncoder;
                                        EncoderParameter myEncoderParameter;
                                        EncoderParameters myEncoderParameters;

                                        // Quality 100 is the only encoder parameter passed.
                                        myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                                        myEncoder = System.Drawing.Imaging.Encoder.Quality;
                                        using (myEncoderParameters = new EncoderParameters(1))
                                        {
                                            using (myEncoderParameter = new EncoderParameter(myEncoder, 100L))
                                            {
                                                myEncoderParameters.Param[0] = myEncoderParameter;
                                                image.Save(newPath, myImageCodecInfo, myEncoderParameters);
                                            }
                                        }
                                    }

                                    fs.Close();
                                }

                                byte[] fileBytes = System.IO.File.ReadAllBytes(newPath);
                                // The JPEG bytes are saved under the bitmap's original name
                                // together with the values read above.
                                PLCConnector.SaveFTPData(fileBytes, filename, flickLength, shapeStr, cameraPos, roomTemp, date, seenStr, area);

                                // Updated only after SaveFTPData returns, so if the save throws,
                                // this picture is picked up again.
                                lastFileName = nameStr;
                                saved = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure while converting or saving is logged here and leaves
                            // saved false, so the cleanup and the flag write are skipped.
                            Logger.Log(ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                        }
                        // Runs only after a successful save, so every bitmap and its JPEG are
                        // removed and the next picture number indexes a fresh folder; otherwise
                        // the bitmaps stay for the retry.
                        if (files != null && saved)
                        {
                            for (int i = 0; i < files.Length; i++) //delete all remaining files
                            {
                                string newPath = files[i].FullName + ".jpg";
                                // A bitmap the conversion never reached has no JPEG, so the check
                                // avoids deleting a missing file.
                                if (System.IO.File.Exists(newPath))
                                {
                                    System.IO.File.Delete(newPath);
                                }
                                files[i].Delete();
                            }
                        }
                        // Writes one word of value 0001 to the flag address as a write command
                        // (false), only after a successful save and if nothing above threw.
                        if (saved)
                        {
                            ret = plc.ExecuteCommand(string.Format(CultureInfo.InvariantCulture, "82{0}0000010001", ADDRESS_PIC_FLAG.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0')), 16, false);// reset flag	
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log(ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
            // Reached after a normal run or after the catch, so the session opened in this call is
            // closed either way.
            plc.Deinitialize();
        }

        /// <summary>
        /// Scans the installed image decoders and returns the first one whose format GUID matches
        /// the given format, or null if none does.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {

            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
