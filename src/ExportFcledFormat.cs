/*
 * Writes fcled export files under a root folder: a network config file, and a fcled.pages tree
 * holding one config per page plus background and foreground image data. ExportFcledPages clears
 * the tree, then calls ExportFcledOnePage for the error page and for each enabled page. That
 * method renders images and passes them to SaveFcledDatFromBitmap, which packs the pixels through
 * GetFcledDatFromBitmap. Text foregrounds are split into font runs by GetFontTextPairsFromRtf on a
 * shared hidden RichTextBox and drawn by GetBitmapFromRtf. Config files are key:value lines, each
 * ended by a bare line feed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LEDLinkEditor
{
    class ExportFcledFormat
    {
        /// <summary>
        /// Hidden RichTextBox shared by all calls, created on first use in GetFontTextPairsFromRtf
        /// and reused so each RTF parse does not build a new control.
        /// </summary>
        private static RichTextBox dummyRichTextBox = null;

        /// <summary>
        /// Writes fcled.netconf directly under rootPath from the network, input and web-auth
        /// settings in st, overwriting any existing file. Every line is written with Write plus an
        /// explicit line feed, so the file has LF endings rather than the platform newline. A
        /// StreamWriter with Encoding.UTF8 puts a byte order mark at the start.
        /// </summary>
        public static void ExportFcledNetconf(LEDLinkSetting st, string rootPath)
        {
            // Normalize separators and strip every trailing backslash so the file name can be
            // appended with a single one, e.g. C:/out// becomes C:\out and the file lands at
            // C:\out\fcled.netconf.
            rootPath = rootPath.Replace('/', '\\');

            while (rootPath.EndsWith("\\"))
            {
                rootPath = rootPath.Substring(0, rootPath.Length - 1);
            }

            using (StreamWriter netconfSW = new StreamWriter(rootPath + "\\fcled.netconf", false, Encoding.UTF8))
            {

                // With a fixed IP, DHCP is turned off and each address line is written only when
                // its setting is non-empty; with DHCP, none of the three address fields are
                // written.
                if (st.NetworkUseFixedIp)
                {
                    netconfSW.Write("dhcp:0\n");

                    if (st.NetworkFixedIpAddress.Length > 0)
                    {
                        netconfSW.Write("address:" + st.NetworkFixedIpAddress + "\n");
                    }

                    if (st.NetworkSubnetMask.Length > 0)
                    {
                        netconfSW.Write("netmask:" + st.NetworkSubnetMask + "\n");
                    }

                    if (st.NetworkGatewayAddress.Length > 0)
                    {
                        netconfSW.Write("gateway:" + st.NetworkGatewayAddress + "\n");
                    }
                }
                else
                {
                    netconfSW.Write("dhcp:1\n");
                }

                // DNS lines appear only when custom DNS is on, and an empty primary or secondary
                // address is skipped on its own.
                if (st.NetworkUseCustomDNS)
                {
                    if (st.NetworkPrimaryDNSAddress.Length > 0)
                    {
                        netconfSW.Write("dns_pri:" + st.NetworkPrimaryDNSAddress + "\n");
                    }

                    if (st.NetworkSecondaryDNSAddress.Length > 0)
                    {
                        netconfSW.Write("dns_sec:" + st.NetworkSecondaryDNSAddress + "\n");
                    }
                }

                netconfSW.Write("\n");

                // Any input mode other than GPIO16 is treated as TCP, and only then is the linker
                // port written.
                if (st.InputMode == LEDLinkInputMode.GPIO16)
                {
                    netconfSW.Write("input_mode:gpio\n");
                }
                else
                {
                    netconfSW.Write("input_mode:tcp\n");
                    netconfSW.Write("tcp_linker_port:" + st.TcpLinkerPort.ToString() + "\n");
                }

                netconfSW.Write("\n");
                netconfSW.Write("flask_port:" + st.FlaskPort.ToString() + "\n");

                // Basic and digest both write the user name and a hashed password; any auth type
                // other than None and Basic falls through to digest.
                if (st.FlaskAuthType == LEDLinkFlaskAuthType.None)
                {
                    netconfSW.Write("flask_auth:none\n");
                }
                else
                {
                    if (st.FlaskAuthType == LEDLinkFlaskAuthType.Basic)
                    {
                        netconfSW.Write("flask_auth:basic\n");
                    }
                    else
                    {
                        netconfSW.Write("flask_auth:digest\n");
                    }

                    // The user name is written as plain text and is also part of the hashed value,
                    // so changing it changes flask_pass.
                    netconfSW.Write("flask_user:" + st.FlaskAuthUserName + "\n");

                    // The settings hold the password encrypted; it is decrypted here only to be
                    // hashed, and an empty stored value hashes as an empty password.
                    string password = "";

                    if (st.FlaskAuthPassword.Length > 0)
                    {
                        Simple3Des tripleDes = new Simple3Des("ENCRYPTION_KEY_PLACEHOLDER");
                        password = tripleDes.DecryptData(st.FlaskAuthPassword);
                    }

                    // The hash input has the form user:realm:password with the realm fixed to
                    // Authentication Required, the shape of the HTTP digest HA1 value, so the
                    // plain password is not written to the file.
                    System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] hashedPass = md5.ComputeHash(Encoding.UTF8.GetBytes(st.FlaskAuthUserName + ":Authentication Required:" + password));
                    md5.Clear();

                    // Each hash byte becomes two lowercase hex digits, so the 16-byte MD5 digest
                    // is written as 32 characters, e.g. byte 0x0A becomes 0a.
                    System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
                    foreach (byte b in hashedPass)
                    {
                        sBuilder.Append(b.ToString("x2"));
                    }

                    netconfSW.Write("flask_pass:" + sBuilder.ToString() + "\n");
                }
            }
        }

        /// <summary>
        /// Rebuilds the fcled.pages tree from scratch. The recursive delete is why
        /// ExportFcledOnePage can treat an existing bg folder as one already exported in this same
        /// run and reuse it.
        /// </summary>
        public static void ExportFcledPages(LEDLinkSetting st, string rootPath)
        {
            rootPath = rootPath.Replace('/', '\\');

            while (rootPath.EndsWith("\\"))
            {
                rootPath = rootPath.Substring(0, rootPath.Length - 1);
            }

            if (Directory.Exists(rootPath + "\\fcled.pages"))
            {
                Directory.Delete(rootPath + "\\fcled.pages", true);
            }

            // bg and fg hold the data files; each page gets its own subfolder from
            // ExportFcledOnePage.
            Directory.CreateDirectory(rootPath + "\\fcled.pages");
            Directory.CreateDirectory(rootPath + "\\fcled.pages\\bg");
            Directory.CreateDirectory(rootPath + "\\fcled.pages\\fg");
            
            // Pages beyond the cap for the input mode are dropped without notice: 1024 for GPIO16,
            // 1000 otherwise. For example, 1100 pages in TCP mode export only indices 0 to 999.
            int externalEffectPages = st.PageContents.Count;
            int maxOfExternalEffectPages = st.InputMode == LEDLinkInputMode.GPIO16 ? 1024 : 1000;
            if (externalEffectPages > maxOfExternalEffectPages)
            {
                externalEffectPages = maxOfExternalEffectPages;
            }

            // The error page is always written, under the folder name error, before the numbered
            // pages.
            ExportFcledOnePage(st, rootPath, st.ErrorPageContent, "error");

            for (int i = 0; i < externalEffectPages; i++)
            {
                // Disabled pages are skipped but keep their index, so folder names match positions
                // in PageContents and can leave gaps, e.g. folders 0 and 2 when page 1 is
                // disabled.
                if (!st.PageContents[i].Disabled)
                {
                    ExportFcledOnePage(st, rootPath, st.PageContents[i], i.ToString());
                }
            }
        }

        /// <summary>
        /// Writes pageName/config for one page and creates whatever background and foreground data
        /// it refers to. Paths in the config are made relative to rootPath, with forward slashes
        /// and a leading dot. Preset sources under .\preset are resolved against the process's
        /// current directory.
        /// </summary>
        private static void ExportFcledOnePage(LEDLinkSetting st, string rootPath, LEDLinkContent page, string pageName)
        {
            Directory.CreateDirectory(rootPath + "\\fcled.pages\\" + pageName);

            // Scrolling foregrounds, except the no_spaces variant, get DisplayWidth blank columns
            // appended to their data, so a gap as wide as the display follows the content. Both
            // variants still write fg_position:repeat below.
            bool scrollFg = (page.FGPosition.IndexOf("position_scroll_") == 0 && page.FGPosition.IndexOf("position_scroll_no_spaces_") != 0);

            // The page config is overwritten on each export, and display width and flip are
            // repeated in every page's config.
            using (StreamWriter configSW = new StreamWriter(rootPath + "\\fcled.pages\\" + pageName + "\\config", false, Encoding.UTF8))
            {
                configSW.Write("display_width:" + st.DisplayWidth.ToString() + "\n");

                if (st.DisplayFlip)
                {
                    configSW.Write("display_upside_down:1\n");
                }
                else
                {
                    configSW.Write("display_upside_down:0\n");
                }

                configSW.Write("\n");

                // Only Preset and SingleColor are handled; any other BGType writes no bg lines.
                switch (page.BGType)
                {
                    case LEDLinkBGType.Preset:

                        // none_bg and an empty preset fall to the else branch, which exports a
                        // black background.
                        if (page.BGPreset != "none_bg" && page.BGPreset != "")
                        {
                            // Maps the preset id to its source folder, e.g. preset_bg_sky becomes
                            // .\preset\bg\sky, which is read for config.xml and numbered images.
                            string bgPresetFolder = page.BGPreset.Replace("preset_bg_", ".\\preset\\bg\\");

                            // config.xml is read as UTF-8 and deserialized to LEDBGConfig, of
                            // which only Interval is used here.
                            System.Xml.Serialization.XmlSerializer bgConfigSer = new System.Xml.Serialization.XmlSerializer(typeof(LEDBGConfig));
                            StreamReader bgConfigSR = new StreamReader(bgPresetFolder + "\\config.xml", new UTF8Encoding(false));
                            LEDBGConfig bgConfig = (LEDBGConfig)bgConfigSer.Deserialize(bgConfigSR);
                            bgConfigSR.Close();

                            // A non-positive interval from config.xml is clamped to 1 before it is
                            // written as bg_interval.
                            if (bgConfig.Interval <= 0)
                            {
                                bgConfig.Interval = 1;
                            }

                            int bgImageCount = 0;

                            // The export folder is keyed by preset name, so all pages using the
                            // same preset share one converted copy.
                            string exportBgFolder = rootPath + "\\fcled.pages\\bg\\preset_" + page.BGPreset.Replace("preset_bg_", "");

                            // The first page to use this preset converts its images; later pages
                            // in the same export find the folder and only count its files.
                            if (!Directory.Exists(exportBgFolder))
                            {
                                Directory.CreateDirectory(exportBgFolder);

                                // Loads index 0, 1, 2 and so on, trying png, gif, jpg, jpeg and
                                // bmp in that order and taking the first that loads; load errors
                                // are swallowed. The loop stops at the first index with no
                                // loadable file, e.g. 0.png, 1.jpg and 3.png give two images, and
                                // 3.png is never read.
                                while (true)
                                {
                                    Bitmap bg = null;

                                    foreach (string bgExt in new string[] { "png", "gif", "jpg", "jpeg", "bmp" })
                                    {
                                        try
                                        {
                                            bg = new Bitmap(Path.GetFullPath(bgPresetFolder + "\\" + bgImageCount.ToString() + "." + bgExt));
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        if (bg != null)
                                        {
                                            break;
                                        }
                                    }

                                    if (bg == null)
                                    {
                                        break;
                                    }

                                    // Background images are saved with the channel adjustment and
                                    // without scroll padding.
                                    SaveFcledDatFromBitmap(bg, exportBgFolder + "\\" + bgImageCount.ToString() + ".dat", true);
                                    bg.Dispose();

                                    bgImageCount++;
                                }
                            }
                            else
                            {
                                // Counts consecutive .dat files from 0.dat, so bg_num_of_images
                                // matches what the first page wrote.
                                while (true)
                                {
                                    if (!File.Exists(exportBgFolder + "\\" + bgImageCount.ToString() + ".dat"))
                                    {
                                        break;
                                    }

                                    bgImageCount++;
                                }
                            }

                            // For example, rootPath C:\out and folder
                            // C:\out\fcled.pages\bg\preset_sky give
                            // bg_path:"./fcled.pages/bg/preset_sky". This relies on the folder
                            // starting with the trimmed rootPath.
                            configSW.Write("bg_path:\"." + exportBgFolder.Substring(rootPath.Length).Replace('\\', '/') + "\"\n");
                            configSW.Write("bg_num_of_images:" + bgImageCount.ToString() + "\n");
                            configSW.Write("bg_interval:" + bgConfig.Interval.ToString() + "\n");
                        }
                        else
                        {
                            // Fallback background: one 32x32 black image in the sc_000000 folder,
                            // the same folder the SingleColor case uses for black, shown with
                            // interval 60.
                            string exportBgFolder = rootPath + "\\fcled.pages\\bg\\sc_000000";

                            if (!Directory.Exists(exportBgFolder))
                            {
                                Directory.CreateDirectory(exportBgFolder);
                                Bitmap bg = new Bitmap(32, 32);
                                Graphics bgg = Graphics.FromImage(bg);
                                SolidBrush bgBrush = new SolidBrush(Color.Black);
                                bgg.FillRectangle(bgBrush, 0, 0, bg.Width, bg.Height);
                                SaveFcledDatFromBitmap(bg, exportBgFolder + "\\0.dat", true);
                                bgg.Dispose();
                                bg.Dispose();
                            }

                            configSW.Write("bg_path:\"." + exportBgFolder.Substring(rootPath.Length).Replace('\\', '/') + "\"\n");
                            configSW.Write("bg_num_of_images:1\n");
                            configSW.Write("bg_interval:60\n");
                        }

                        break;

                    case LEDLinkBGType.SingleColor:

                        {
                            // BGColor is an ARGB hex string. The first two characters are dropped
                            // for the folder name, and the whole value is parsed for the color,
                            // e.g. FFFF0000 gives folder sc_ff0000 and opaque red. Colors with the
                            // same last six digits share one folder.
                            string exportBgFolder = rootPath + "\\fcled.pages\\bg\\sc_" + page.BGColor.Substring(2).ToLower();

                            if (!Directory.Exists(exportBgFolder))
                            {
                                Directory.CreateDirectory(exportBgFolder);
                                // A single 32x32 tile filled with the color is the only background
                                // image.
                                Bitmap bg = new Bitmap(32, 32);
                                Graphics bgg = Graphics.FromImage(bg);
                                SolidBrush bgBrush = new SolidBrush(Color.FromArgb(System.Convert.ToInt32(page.BGColor, 16)));
                                bgg.FillRectangle(bgBrush, 0, 0, bg.Width, bg.Height);
                                SaveFcledDatFromBitmap(bg, exportBgFolder + "\\0.dat", true);
                                bgg.Dispose();
                                bg.Dispose();
                            }

                            configSW.Write("bg_path:\"." + exportBgFolder.Substring(rootPath.Length).Replace('\\', '/') + "\"\n");
                            configSW.Write("bg_num_of_images:1\n");
                            configSW.Write("bg_interval:60\n");
                        }

                        break;

                }

                configSW.Write("\n");

                // One bitN_value line is written per output port, numbered by list position, e.g.
                // three ports give bit0_value to bit2_value.
                for (int i = 0; i < page.OutputPortValues.Count; i++)
                {
                    string outValueStr = page.OutputPortValues[i] == LEDLinkOutputPortValue.High ? "high" : "low";
                    configSW.Write("bit" + i.ToString() + "_value:" + outValueStr + "\n");
                }

                configSW.Write("\n");
                // fg_is_image:1 is written first; when no foreground image can be produced, a
                // second fg_is_image:0 line follows, along with a single-space text.
                configSW.Write("fg_is_image:1\n");

                switch (page.FGType)
                {
                    case LEDLinkFGType.Image:

                        if (page.FGImage != "")
                        {
                            // Foreground data files are named per page, so unlike backgrounds they
                            // are not shared between pages.
                            string exportFgFile = rootPath + "\\fcled.pages\\fg\\image_" + pageName + ".dat";

                            if (!File.Exists(exportFgFile))
                            {
                                Bitmap fg = null;

                                // A missing or unreadable preset image is swallowed here and
                                // handled by the File.Exists check below.
                                try
                                {
                                    fg = new Bitmap(Path.GetFullPath(".\\preset\\fg\\" + page.FGImage));
                                }
                                catch (Exception)
                                {
                                }

                                if (fg != null)
                                {
                                    // Saved with the channel adjustment; scrolling pages get
                                    // DisplayWidth blank columns appended.
                                    SaveFcledDatFromBitmap(fg, exportFgFile, true, scrollFg ? st.DisplayWidth : 0);
                                    fg.Dispose();
                                }
                            }

                            // The file is checked again instead of testing fg, so a file already
                            // on disk is also used.
                            if (File.Exists(exportFgFile))
                            {
                                configSW.Write("fg_path_or_text:\"." + exportFgFile.Substring(rootPath.Length).Replace('\\', '/') + "\"\n");
                            }
                            else
                            {
                                configSW.Write("fg_is_image:0\n");
                                configSW.Write("fg_path_or_text:\" \"\n");
                            }
                        }
                        else
                        {
                            configSW.Write("fg_is_image:0\n");
                            configSW.Write("fg_path_or_text:\" \"\n");
                        }

                        break;

                    case LEDLinkFGType.Text:

                        {
                            // Text is rendered from the page's RTF into a 32-pixel-high bitmap,
                            // with font and border colors parsed from ARGB hex strings as for
                            // BGColor.
                            string exportFgFile = rootPath + "\\fcled.pages\\fg\\text_" + pageName + ".dat";

                            if (!File.Exists(exportFgFile))
                            {
                                Bitmap fg = GetBitmapFromRtf(page.FGRichText, page.FGTextBorderSize,
                                    Color.FromArgb(System.Convert.ToInt32(page.FGTextFontColor, 16)),
                                    Color.FromArgb(System.Convert.ToInt32(page.FGTextBorderColor, 16)));
                                SaveFcledDatFromBitmap(fg, exportFgFile, true, scrollFg ? st.DisplayWidth : 0);
                                fg.Dispose();
                            }

                            configSW.Write("fg_path_or_text:\"." + exportFgFile.Substring(rootPath.Length).Replace('\\', '/') + "\"\n");
                        }

                        break;

                }

                configSW.Write("\n");

                // Any action starting with action_blink_ blinks, including the
                // action_blink_reverse_ ones. The speed is picked by substring (fast 30, normal
                // 60, anything else 120), and both params get the same value.
                if (page.FGAction.IndexOf("action_blink_") == 0)
                {
                    configSW.Write("fg_action:BLNK\n");

                    if (page.FGAction.IndexOf("fast") >= 0)
                    {
                        configSW.Write("fg_action_param0:" + 30 + "\n");
                        configSW.Write("fg_action_param1:" + 30 + "\n");
                    }
                    else if (page.FGAction.IndexOf("normal") >= 0)
                    {
                        configSW.Write("fg_action_param0:" + 60 + "\n");
                        configSW.Write("fg_action_param1:" + 60 + "\n");
                    }
                    else
                    {
                        configSW.Write("fg_action_param0:" + 120 + "\n");
                        configSW.Write("fg_action_param1:" + 120 + "\n");
                    }

                    // param2 is 1 only for the reversed blink actions.
                    if (page.FGAction.IndexOf("action_blink_reverse_") == 0)
                    {
                        configSW.Write("fg_action_param2:1\n");
                    }
                    else
                    {
                        configSW.Write("fg_action_param2:0\n");
                    }
                }
                else
                {
                    configSW.Write("fg_action:NONE\n");
                }

                configSW.Write("\n");

                // Any position starting with position_scroll_, the no_spaces variant included,
                // repeats. The speed sets dots and interval: fast 2 and 1, normal 1 and 1,
                // otherwise 1 and 2.
                if (page.FGPosition.IndexOf("position_scroll_") == 0)
                {
                    configSW.Write("fg_position:repeat\n");

                    if (page.FGPosition.IndexOf("fast") >= 0)
                    {
                        configSW.Write("fg_scroll_dots:" + 2 + "\n");
                        configSW.Write("fg_scroll_interval:" + 1 + "\n");
                    }
                    else if (page.FGPosition.IndexOf("normal") >= 0)
                    {
                        configSW.Write("fg_scroll_dots:" + 1 + "\n");
                        configSW.Write("fg_scroll_interval:" + 1 + "\n");
                    }
                    else
                    {
                        configSW.Write("fg_scroll_dots:" + 1 + "\n");
                        configSW.Write("fg_scroll_interval:" + 2 + "\n");
                    }
                }
                else if (page.FGPosition.IndexOf("left") >= 0)
                {
                    configSW.Write("fg_position:left\n");
                }
                else if (page.FGPosition.IndexOf("center") >= 0)
                {
                    configSW.Write("fg_position:center\n");
                }
                else
                {
                    // Right is the fallback for any position that names neither left nor center.
                    configSW.Write("fg_position:right\n");
                }

                configSW.Write("\n");

                // Only the news and alert ids are mapped; every other value, including empty,
                // writes audio id 15.
                if (page.Audio == "audio_news")
                {
                    configSW.Write("audio_id:0\n");
                }
                else if (page.Audio == "audio_alert")
                {
                    configSW.Write("audio_id:1\n");
                }
                else
                {
                    configSW.Write("audio_id:15\n");
                }

                // Volume is clamped to 0..3, e.g. 5 writes 3 and -2 writes 0.
                if (page.AudioVolume >= 0 && page.AudioVolume <= 3)
                {
                    configSW.Write("audio_volume:" + page.AudioVolume.ToString() + "\n");
                }
                else if (page.AudioVolume < 0)
                {
                    configSW.Write("audio_volume:0\n");
                }
                else
                {
                    configSW.Write("audio_volume:3\n");
                }
                
                configSW.Write("audio_repeat_type:interval\n");

                // Infinite playback writes count 0; a finite count of zero or less is raised to 1.
                if (page.AudioInfinite)
                {
                    configSW.Write("audio_counts:0\n");
                }
                else if(page.AudioCounts <= 0)
                {
                    configSW.Write("audio_counts:1\n");
                }
                else
                {
                    configSW.Write("audio_counts:" + page.AudioCounts.ToString() + "\n");
                }

                // The interval is scaled by 100 and truncated toward zero, e.g. 1.25 writes 125
                // and 0.257 writes 25.
                configSW.Write("audio_interval:" + ((int)(page.AudioInterval * 100.0)).ToString() + "\n");
                configSW.Write("\n");
            }
        }

        /// <summary>
        /// Splits RTF into consecutive runs of text that share one font, kept in order, e.g. AB in
        /// regular and C in bold give (regular, AB) and (bold, C). Text with no characters gives an
        /// empty list.
        /// </summary>
        private static List<Tuple<Font, string>> GetFontTextPairsFromRtf(string rtf)
        {
            List<Tuple<Font, string>> pairs = new List<Tuple<Font, string>>();

            if (dummyRichTextBox == null)
            {
                dummyRichTextBox = new RichTextBox();
                dummyRichTextBox.Multiline = false;
            }

            // Setting Rtf replaces the earlier content, so the shared control carries nothing over
            // between calls.
            dummyRichTextBox.Rtf = rtf;

            Font currentFont = null;
            int currentFontStartIndex = 0;
            int currentFontEndIndex = 0;

            // Selects one character at a time and compares its SelectionFont with the current
            // run's font; a difference closes the run at i and starts a new one there.
            for (int i = 0; i < dummyRichTextBox.Text.Length; i++)
            {
                dummyRichTextBox.SelectionStart = i;
                dummyRichTextBox.SelectionLength = 1;

                if (currentFont == null)
                {
                    currentFont = dummyRichTextBox.SelectionFont;
                    currentFontStartIndex = i;
                }
                else if(!dummyRichTextBox.SelectionFont.Equals(currentFont))
                {
                    currentFontEndIndex = i;
                    pairs.Add(new Tuple<Font, string>(currentFont, dummyRichTextBox.Text.Substring(currentFontStartIndex, currentFontEndIndex - currentFontStartIndex)));

                    currentFont = dummyRichTextBox.SelectionFont;
                    currentFontStartIndex = i;
                }
            }

            // Closes the last open run, which the loop never emits itself.
            if (currentFont != null)
            {
                currentFontEndIndex = dummyRichTextBox.Text.Length;
                pairs.Add(new Tuple<Font, string>(currentFont, dummyRichTextBox.Text.Substring(currentFontStartIndex, currentFontEndIndex - currentFontStartIndex)));
            }

            return pairs;
        }

        /// <summary>
        /// Draws the RTF text in one color, with an optional round outline, on a transparent
        /// 32-pixel-high bitmap whose width fits all runs. Runs are laid out left to right, each
        /// centered vertically on its own measured height.
        /// </summary>
        public static Bitmap GetBitmapFromRtf(string rtf, int borderSize, Color mainColor, Color borderColor)
        {
            List<Tuple<Font, string>> pairs = GetFontTextPairsFromRtf(rtf);
            SolidBrush mainBrush = new SolidBrush(mainColor);
            SolidBrush borderBrush = new SolidBrush(borderColor);

            List<float> heights = new List<float>();
            List<float> widths = new List<float>();

            Bitmap measureBmp = new Bitmap(1, 1);
            Graphics measureGraph = Graphics.FromImage(measureBmp);

            StringFormat measureStringFormat = new StringFormat();
            measureStringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            // Height comes from typographic measurement. Width is measured with
            // MeasureTrailingSpaces, so a space at the end of a run still moves the next run
            // along. 65535 is only the layout width limit.
            foreach (Tuple<Font, string> pair in pairs)
            {
                heights.Add(measureGraph.MeasureString(pair.Item2, pair.Item1, 65535, StringFormat.GenericTypographic).Height);
                widths.Add(measureGraph.MeasureString(pair.Item2, pair.Item1, 65535, measureStringFormat).Width);
            }

            float totalWidth = widths.Sum();

            measureGraph.Dispose();
            measureBmp.Dispose();

            // Width adds room for the outline on both sides plus one pixel, then truncates, e.g.
            // runs totalling 40.6 with border 2 give int(45.6) = 45.
            Bitmap bmp = new Bitmap((int)(totalWidth + (borderSize * 2) + 1.0), 32);
            Graphics g = Graphics.FromImage(bmp);
            // One-bit grid-fitted text has no antialiasing, so each pixel is either drawn or left
            // transparent, and packing turns these into solid or transparent cells.
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            float posX = 0;

            for (int i = 0; i < pairs.Count; i++)
            {
                // For example, a run 20 high on the 32-high bitmap starts at y 6.
                float pairPosY = (bmp.Height - heights[i]) * 0.5f;

                // The outline is the text drawn at every integer offset inside a disc of radius
                // borderSize, e.g. 5 copies for radius 1 and 13 for radius 2; radius 0 draws one
                // copy at offset 0.
                for (int x = -borderSize; x <= borderSize; x++)
                {
                    for (int y = -borderSize; y <= borderSize; y++)
                    {
                        if (x * x + y * y <= borderSize * borderSize)
                        {
                            g.DrawString(pairs[i].Item2, pairs[i].Item1, borderBrush, posX + x + borderSize, pairPosY + y);
                        }
                    }
                }

                // The fill is drawn last, shifted right by borderSize so the left outline stays
                // inside the bitmap.
                g.DrawString(pairs[i].Item2, pairs[i].Item1, mainBrush, posX + borderSize, pairPosY);

                posX += widths[i];
            }

            g.Dispose();

            return bmp;
        }

        /// <summary>
        /// Packs a bitmap into two bytes per pixel, column by column from the left, top to bottom
        /// within each column. Images not 32 pixels high are first scaled to height 32 with
        /// nearest-neighbor, with width scaled in proportion, e.g. 100x64 becomes 50x32.
        /// </summary>
        private static List<byte> GetFcledDatFromBitmap(Bitmap bmp, bool adjust=false)
        {
            // Keeps the caller's bitmap so that a scaled copy can be told apart from it and
            // disposed at the end.
            Bitmap givenBmp = bmp;

            if (bmp.Height != 32)
            {
                Bitmap newBmp = new Bitmap(bmp.Width * 32 / bmp.Height, 32);
                Graphics newGraph = Graphics.FromImage(newBmp);
                newGraph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                newGraph.DrawImage(bmp, 0, 0, newBmp.Width, newBmp.Height);
                newGraph.Dispose();
                bmp = newBmp;
            }

            List<byte> datData = new List<byte>(bmp.Width * bmp.Height * 2);

            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    Color color = bmp.GetPixel(x, y);
                    byte colorA = color.A;
                    uint colorR = color.R;
                    uint colorG = color.G;
                    uint colorB = color.B;
                    
                    // Any pixel with zero alpha, whatever its color, becomes 0x00 0xF0; other
                    // alpha values are ignored, and only RGB is packed.
                    if (colorA == 0)
                    {
                        datData.Add(0);
                        datData.Add(0xF0);
                    }
                    else
                    {
                        // Adjust squares each channel on a 0..255 scale, which darkens midtones,
                        // e.g. 128 becomes 64 and 255 stays 255.
                        if (adjust == true)
                        {
                            colorR = (colorR * colorR) / 255;
                            colorG = (colorG * colorG) / 255;
                            colorB = (colorB * colorB) / 255;    
                        }
                        
                        // The first byte holds red's top four bits and then green's; the second
                        // byte holds blue's top four bits in its low half. For example, R255 G128
                        // B64 without adjust give 0xF8 0x04, and with adjust give 0xF4 0x01.
                        datData.Add((byte)((colorR & 0xF0) | ((colorG >> 4) & 0x0F)));
                        datData.Add((byte)(((colorB) >> 4) & 0x0F));
                    }
                }
            }

            // Only the scaled copy is disposed; the caller's bitmap stays owned by the caller.
            if (bmp != givenBmp)
            {
                bmp.Dispose();
            }

            return datData;
        }

        /// <summary>
        /// Writes the packed data to fileName, replacing any existing file. A positive
        /// scrollOutWidth appends that many 32-pixel columns of the pair 0x00 0xFF, e.g. width 128
        /// adds 4096 pairs, or 8192 bytes.
        /// </summary>
        private static void SaveFcledDatFromBitmap(Bitmap bmp, string fileName, bool adjust=false, int scrollOutWidth = 0)
        {
            List<byte> datData = GetFcledDatFromBitmap(bmp, adjust);

            using (FileStream datFS = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                datFS.Write(datData.ToArray(), 0, datData.Count());

                if (scrollOutWidth > 0)
                {
                    byte[] emptyBmp = { 0x00, 0xFF };

                    for (int i = 0; i < scrollOutWidth * 32; i++)
                    {
                        datFS.Write(emptyBmp, 0, emptyBmp.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively copies every file and subfolder of src into dst, overwriting files with the
        /// same name. A dst created here takes src's attributes, while an existing dst keeps its
        /// own.
        /// </summary>
        public static void CopyDirectory(string src, string dst)
        {
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
                File.SetAttributes(dst, File.GetAttributes(src));
            }

            // Adds a trailing backslash so file and folder names can be appended directly.
            if (dst[dst.Length - 1] != '\\')
            {
                dst += "\\";
            }

            foreach (string file in Directory.GetFiles(src))
            {
                File.Copy(file, dst + Path.GetFileName(file), true);
            }

            foreach (string dir in Directory.GetDirectories(src))
            {
                CopyDirectory(dir, dst + Path.GetFileName(dir));
            }
        }
    }
}
