/*
 * Runs the exporter against a fresh temporary directory and checks the exact text of the network
 * config, the page configs and the size and bytes of the converted image data. It also checks the
 * recursive directory copy. Each test gets its own directory, which also serves as the current
 * directory and is deleted afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace LEDLinkEditor.Tests
{
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// The GUID makes a new directory for every test instance, so runs never see each other's
        /// files.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "ledlink-" + Guid.NewGuid().ToString("N"));
        private readonly string previousDirectory = Environment.CurrentDirectory;

        public ExportTests()
        {
            Directory.CreateDirectory(work);
            // The current directory is moved into the scratch directory so that relative paths
            // used during a test, such as the preset tree, resolve inside it. Dispose restores the
            // previous directory before deleting this one.
            Environment.CurrentDirectory = work;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(work, true);
        }

        /// <summary>
        /// Joins the scratch directory with the given path parts, for example ("fcled.pages", "0",
        /// "config").
        /// </summary>
        private string Read(params string[] path)
        {
            return File.ReadAllText(Path.Combine(new[] { work }.Concat(path).ToArray()));
        }

        /// <summary>
        /// Writes a solid-colour PNG 32 pixels high, creating parent directories first. Width is
        /// the only size that varies.
        /// </summary>
        private void SavePng(string path, int width, Color color)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(work, path)));
            using (Bitmap bmp = new Bitmap(width, 32))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                bmp.Save(Path.Combine(work, path), ImageFormat.Png);
            }
        }

        [Fact]
        public void NetconfWritesAddressDnsInputModeAndAuth()
        {
            // Default setting: DHCP, GPIO input and no auth. Blank lines separate the address,
            // input and web-server sections.
            ExportFcledFormat.ExportFcledNetconf(new LEDLinkSetting(), work);
            Assert.Equal("dhcp:1\n\ninput_mode:gpio\n\nflask_port:10001\nflask_auth:none\n", Read("fcled.netconf"));

            LEDLinkSetting st = new LEDLinkSetting
            {
                NetworkUseFixedIp = true,
                NetworkFixedIpAddress = "192.168.3.40",
                NetworkSubnetMask = "255.255.255.0",
                NetworkGatewayAddress = "192.168.3.1",
                NetworkUseCustomDNS = true,
                NetworkPrimaryDNSAddress = "192.168.3.53",
                InputMode = LEDLinkInputMode.TcpLinker,
                TcpLinkerPort = 20300,
                FlaskAuthType = LEDLinkFlaskAuthType.Digest,
                FlaskAuthUserName = "admin",
                FlaskAuthPassword = new Simple3Des("ENCRYPTION_KEY_PLACEHOLDER").EncryptData("secret"),
            };
            // A trailing slash on the target folder must give the same file name.
            ExportFcledFormat.ExportFcledNetconf(st, work + "/");
            // The expected password is the lowercase hex MD5 of "user:realm:password", as in HTTP
            // Digest. The stored value is Triple DES ciphertext, so the exporter has to decrypt it
            // before hashing.
            string md5 = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("admin:Authentication Required:secret")).Select(b => b.ToString("x2")));
            Assert.Equal("dhcp:0\naddress:192.168.3.40\nnetmask:255.255.255.0\ngateway:192.168.3.1\ndns_pri:192.168.3.53\n\n" +
                "input_mode:tcp\ntcp_linker_port:20300\n\nflask_port:10001\nflask_auth:digest\nflask_user:admin\nflask_pass:" + md5 + "\n",
                Read("fcled.netconf"));
        }

        [Fact]
        public void PagesWriteConfigsAndImages()
        {
            // Sets up a two-image background preset named "sky" and a 64-pixel-wide foreground
            // image, matching DisplayWidth 64 below.
            SavePng("preset/bg/sky/0.png", 32, Color.Blue);
            SavePng("preset/bg/sky/1.png", 32, Color.Red);
            File.WriteAllText(Path.Combine(work, "preset/bg/sky/config.xml"), "<LEDBGConfig><DisplayName>sky</DisplayName><Interval>0</Interval></LEDBGConfig>");
            SavePng("preset/fg/star.png", 64, Color.White);

            LEDLinkSetting st = new LEDLinkSetting { InputMode = LEDLinkInputMode.TcpLinker, DisplayWidth = 64 };
            LEDLinkContent image = st.PageContents[0];
            image.BGColor = "FF80C0F0";
            image.FGType = LEDLinkFGType.Image;
            image.FGImage = "star.png";
            image.FGPosition = "position_left";
            image.FGAction = "action_blink_off_normal";
            image.Audio = "audio_news";
            image.AudioVolume = -2;
            image.AudioCounts = 0;

            LEDLinkContent text = st.PageContents[1];
            text.Disabled = false;
            text.BGType = LEDLinkBGType.Preset;
            text.BGPreset = "preset_bg_sky";
            text.FGRichText = @"{\rtf1\ansi\deff0{\fonttbl{\f0 DejaVu Sans;}}\f0\fs40 LED}";
            text.FGPosition = "position_scroll_slow";
            text.FGAction = "action_blink_reverse_fast";
            text.Audio = "audio_alert";
            text.AudioVolume = 7;
            text.AudioInfinite = true;
            text.AudioInterval = 2.5;

            // Page 999 is enabled with an image foreground but no image set, and page 1000 is
            // enabled too. Page 999 must still be exported, while page 1000 must not.
            st.PageContents[999].Disabled = false;
            st.PageContents[999].FGType = LEDLinkFGType.Image;
            st.PageContents[1000].Disabled = false;

            ExportFcledFormat.ExportFcledPages(st, work);

            string pages = Path.Combine(work, "fcled.pages");
            Assert.True(File.Exists(Path.Combine(pages, "error", "config")));
            Assert.True(Directory.Exists(Path.Combine(pages, "999")));
            Assert.False(Directory.Exists(Path.Combine(pages, "2")));
            Assert.False(Directory.Exists(Path.Combine(pages, "1000")));

            string imageConfig = Read("fcled.pages", "0", "config");
            // A plain colour background is written as one image under a name built from the
            // colour's last six hex digits in lowercase ("FF80C0F0" gives "sc_80c0f0"), with
            // interval 60.
            Assert.Contains("bg_path:\"./fcled.pages/bg/sc_80c0f0\"\nbg_num_of_images:1\nbg_interval:60\n", imageConfig);
            byte[] bg = File.ReadAllBytes(Path.Combine(pages, "bg", "sc_80c0f0", "0.dat"));
            Assert.Equal(32 * 32 * 2, bg.Length);
            // Each 32×32 pixel takes two bytes, and every pixel of the solid background must be
            // the same byte pair.
            Assert.All(Enumerable.Range(0, bg.Length / 2), i => Assert.Equal(new byte[] { 0x49, 0x0E }, new[] { bg[2 * i], bg[2 * i + 1] }));
            Assert.Contains("fg_path_or_text:\"./fcled.pages/fg/image_0.dat\"\n", imageConfig);
            Assert.Equal(64 * 32 * 2, new FileInfo(Path.Combine(pages, "fg", "image_0.dat")).Length);
            Assert.Contains("fg_action:BLNK\nfg_action_param0:60\nfg_action_param1:60\nfg_action_param2:0\n", imageConfig);
            Assert.Contains("fg_position:left\n", imageConfig);
            // Volume −2 comes out as 0. AudioCounts 0 without infinite repeat is written as 1. The
            // default interval becomes 100.
            Assert.Contains("audio_id:0\naudio_volume:0\naudio_repeat_type:interval\naudio_counts:1\naudio_interval:100\n", imageConfig);

            string textConfig = Read("fcled.pages", "1", "config");
            // The preset keeps its two images. An Interval of 0 in config.xml becomes bg_interval
            // 1.
            Assert.Contains("bg_path:\"./fcled.pages/bg/preset_sky\"\nbg_num_of_images:2\nbg_interval:1\n", textConfig);
            Assert.True(File.Exists(Path.Combine(pages, "bg", "preset_sky", "1.dat")));
            Assert.False(File.Exists(Path.Combine(pages, "bg", "preset_sky", "2.dat")));
            byte[] fg = File.ReadAllBytes(Path.Combine(pages, "fg", "text_1.dat"));
            int padding = 64 * 32 * 2;
            // Rendered text is followed by one display width of padding (64×32 pixels at 2 bytes),
            // and the whole length is a multiple of 64.
            Assert.True(fg.Length > padding && fg.Length % 64 == 0);
            // The trailing padding must consist only of the pair 0x00, 0xFF.
            Assert.All(Enumerable.Range(0, padding / 2), i => Assert.Equal(new byte[] { 0x00, 0xFF }, new[] { fg[fg.Length - padding + 2 * i], fg[fg.Length - padding + 2 * i + 1] }));
            Assert.Contains("fg_action:BLNK\nfg_action_param0:30\nfg_action_param1:30\nfg_action_param2:1\n", textConfig);
            Assert.Contains("fg_position:repeat\nfg_scroll_dots:1\nfg_scroll_interval:2\n", textConfig);
            // Volume 7 is written as 3. Infinite repeat gives counts 0. An interval of 2.5 is
            // multiplied by 100 to give 250.
            Assert.Contains("audio_id:1\naudio_volume:3\naudio_repeat_type:interval\naudio_counts:0\naudio_interval:250\n", textConfig);
        }

        [Fact]
        public void CopyDirectoryCopiesANestedTree()
        {
            Directory.CreateDirectory(Path.Combine(work, "src", "sub", "deeper"));
            File.WriteAllText(Path.Combine(work, "src", "a.txt"), "a");
            File.WriteAllText(Path.Combine(work, "src", "sub", "deeper", "c.txt"), "c");
            // Files two directory levels down must arrive at the same relative paths under the
            // destination.
            ExportFcledFormat.CopyDirectory(Path.Combine(work, "src"), Path.Combine(work, "dst"));
            Assert.Equal("a", Read("dst", "a.txt"));
            Assert.Equal("c", Read("dst", "sub", "deeper", "c.txt"));
        }
    }
}
