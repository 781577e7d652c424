/*
 * Holds the editor's whole configuration (page contents, network, web-server and display options)
 * and stores it as gzip-compressed XML. The constructor fills fixed-length lists of pages and
 * output ports. LoadFromFile deserializes, then calls ResizeLists to trim the lists the serializer
 * grew, and rebuilds the error page and page 0's enabled flag the same way the constructor does.
 * Content fields hold string keys such as "position_left" rather than display text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO.Compression;

namespace LEDLinkEditor
{
  public class LEDLinkSetting
  {
    public int TcpLinkerPort = 20160;
    public bool HideUnusedContentsChecked = false;
    public LEDLinkInputMode InputMode;

    public List<LEDLinkContent> PageContents;
    public LEDLinkContent ErrorPageContent;

    public bool NetworkUseFixedIp = false;
    public string NetworkFixedIpAddress = "";
    public string NetworkSubnetMask = "";
    public string NetworkGatewayAddress = "";

    public bool NetworkUseCustomDNS = false;
    public string NetworkPrimaryDNSAddress = "";
    public string NetworkSecondaryDNSAddress = "";

    public int FlaskPort = 10001;
    public LEDLinkFlaskAuthType FlaskAuthType;
    public string FlaskAuthUserName = "";
    public string FlaskAuthPassword = "";

    public bool DisplayFlip = false;
    public int DisplayWidth = 128;

    public bool MultiFontEnabled = false;

    /// <summary>
    /// Pre-fills every page so that indexes 0 through NumOfPagesMax - 1 always exist. Each new
    /// content starts disabled, so only page 0 is switched on below.
    /// </summary>
    public LEDLinkSetting()
    {
      // Page数 1024 の固定長
      PageContents = new List<LEDLinkContent>(LEDLinkConsts.NumOfPagesMax);
      for (int i = 0; i < LEDLinkConsts.NumOfPagesMax; i++)
      {
        PageContents.Add(new LEDLinkContent());
      }
      // エラーページ (圧縮された状態で 1.5k 程度あるのでセーブデータでは共有しない)
      ErrorPageContent = new LEDLinkContent();
      // The error page starts enabled as a left-aligned image with an empty image string, and it
      // is never taken from a saved file.
      ErrorPageContent.Disabled = false;
      ErrorPageContent.FGType = LEDLinkFGType.Image;
      ErrorPageContent.FGImage = "";
      ErrorPageContent.FGPosition = "position_left";
      // 既定値を仕方なくここにセット
      PageContents[0].Disabled = false;
    }

    // セーブファイルの保存、取得
    public void SaveToFile(string fileName)
    {
      XmlSerializer s = new XmlSerializer(typeof(LEDLinkSetting));
      // The nested usings dispose the writer first, so its buffered text is flushed through the
      // gzip stream before that stream writes its trailer and the file closes. FileMode.Create
      // replaces any existing file.
      using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
      using (GZipStream compressionStream = new GZipStream(fileStream, CompressionMode.Compress))
      using (System.IO.StreamWriter writeFileStream = new System.IO.StreamWriter(compressionStream))
      {
        s.Serialize(writeFileStream, this);
      }
    }
    public static LEDLinkSetting LoadFromFile(string fileName)
    {
      XmlSerializer s = new XmlSerializer(typeof(LEDLinkSetting));
      LEDLinkSetting obj;
      using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
      using (GZipStream decompressionStream = new GZipStream(fileStream, CompressionMode.Decompress))
      using (System.IO.StreamReader readFileStream = new System.IO.StreamReader(decompressionStream))
      {
        // XmlSerializer runs the constructor and then appends the saved list items to the lists it
        // has already filled. A file with 1024 pages therefore yields 2048 entries here until
        // ResizeLists trims them.
        obj = (LEDLinkSetting)s.Deserialize(readFileStream);
      }
      obj.ResizeLists();

      // エラーページ (圧縮された状態で 1.5k 程度あるのでセーブデータでは共有しない)
      obj.ErrorPageContent = new LEDLinkContent();
      obj.ErrorPageContent.Disabled = false;
      obj.ErrorPageContent.FGType = LEDLinkFGType.Image;
      obj.ErrorPageContent.FGImage = "";
      obj.ErrorPageContent.FGPosition = "position_left";
      // 既定値を仕方なくここにセット
      obj.PageContents[0].Disabled = false;

      return obj;
    }

    // セーブデータ読み込みと他の旧バージョン互換用のReSize
    public void ResizeLists()
    {
      // ページが 1024 より多い場合には末尾 1024 以外を削除
      if (PageContents.Count > LEDLinkConsts.NumOfPagesMax)
      {
        // Keeps the last NumOfPagesMax entries, which are the ones read from the file: with 2048
        // entries, GetRange(1024, 1024) drops the 1024 defaults. Lists of 1024 or fewer entries
        // are left unchanged.
        PageContents = PageContents.GetRange(PageContents.Count - LEDLinkConsts.NumOfPagesMax, LEDLinkConsts.NumOfPagesMax);
      }

      // 各ページの中身をチェック
      foreach (LEDLinkContent t in PageContents)
      {
        // Each page, and then the error page, trims its own output-port list in the same way.
        t.ResizeLists();
      }

      // エラーページ
      ErrorPageContent.ResizeLists();
    }
  }

  /// <summary>
  /// ページ毎のコンテンツ設定保持用
  /// </summary>
  public class LEDLinkContent
  {
    /// <summary>
    /// New contents start disabled as scrolling text on a single-colour background with no audio.
    /// Colours are stored as eight hex digits.
    /// </summary>
    public bool Disabled = true;

    public LEDLinkBGType BGType = LEDLinkBGType.SingleColor;
    public string BGPreset = "none_bg";
    public string BGColor = "FF000000";

    public LEDLinkFGType FGType = LEDLinkFGType.Text;
    public string FGImage = "";
    public string FGRichText = @"{\rtf1\ansi\ansicpg932\deff0\deflang1033\deflangfe1041{\fonttbl{\f0\fnil\fcharset128 \'83\'81\'83\'43\'83\'8a\'83\'49;}}" +
                                "\n" + @"\viewkind4\uc1\pard\lang1041\f0\fs44\'82\'b1\'82\'b1\'82\'c9\'83\'65\'83\'4c\'83\'58\'83\'67\'82\'f0\'93\'fc\'97\'cd\'82\'b5\'82\'c4\'82\'ad\'82\'be\'82\'b3\'82\'a2\'81\'42\par" +
                                "\n" + @"}";
    public int FGTextBorderSize;
    public string FGTextFontColor = "FFFFFFFF";
    public string FGTextBorderColor = "FF000000";
    public string FGAction = "action_none";
    public string FGPosition = "position_scroll_normal";

    public string Audio = "audio_none";
    public int AudioCounts = 1;
    public double AudioInterval = 1;
    public int AudioVolume;
    public bool AudioInfinite = false;

    public List<LEDLinkOutputPortValue> OutputPortValues;

    public LEDLinkContent()
    {
      // Each content gets exactly NumOfOutputPorts entries, all Off.
      OutputPortValues = new List<LEDLinkOutputPortValue>(LEDLinkConsts.NumOfOutputPorts);
      for (int i = 0; i < LEDLinkConsts.NumOfOutputPorts; i++)
      {
        OutputPortValues.Add(LEDLinkOutputPortValue.Off);
      }
    }

    public void ResizeLists()
    {
      if (OutputPortValues.Count > LEDLinkConsts.NumOfOutputPorts)
      {
        // After deserializing, a content holds its 2 defaults plus 2 saved values, and GetRange(2,
        // 2) keeps the saved pair.
        OutputPortValues = OutputPortValues.GetRange(OutputPortValues.Count - LEDLinkConsts.NumOfOutputPorts, LEDLinkConsts.NumOfOutputPorts);
      }
    }
  }

  /// <summary>
  /// プリセット表示用
  /// </summary>
  public class LEDBGConfig
  {
    public string DisplayName;
    public int Interval;
  }
  public class LEDFGConfig
  {
    public string DisplayName;
  }

  public class LEDLinkConsts
  {
    public const string CryptKey = @"CRYPT_KEY_PLACEHOLDER";
    public const string FlaskAuthRealm = @"Authentication Required";
    public const double LedPanelRefreshRate = 100;
    public const int DisplayHeight = 32;
    public const int DisplayWidthBase = 32;
    public const int NumOfPagesGPIO = 1024; // WiringPi GPIO入力 ページ数 2 ^ 10 bit
    public const int NumOfPagesTCP = 1000; // TCP接続モードのページ数
    /// <summary>
    /// Uses the larger of the two input modes' page counts, 1024 for GPIO against 1000 for TCP, to
    /// size the page list.
    /// </summary>
    public const int NumOfPagesMax = NumOfPagesGPIO; // 最大のページ数
    public const int NumOfOutputPorts = 2; // GPIO(PulseWidthModulationの8つを後付け) or TCPモードの出力ポート数
    public const int ActionIntervalFast = 30; // 減算毎フレーム
    public const int ActionIntervalNormal = 60; // 減算毎フレーム
    public const int ActionIntervalSlow = 120; // 減算毎フレーム
    public const int ScrollIntervalFast = 1;
    public const int ScrollIntervalNormal = 1;
    public const int ScrollIntervalSlow = 2;
    public const int ScrollDotsFast = 2;
    public const int ScrollDotsNormal = 1;
    public const int ScrollDotsSlow = 1;
  }

  /// <summary>
  /// GPIO16 is member 0, so it is the value InputMode holds when nothing else sets it.
  /// </summary>
  public enum LEDLinkInputMode
  {
    GPIO16, // 接点入力 (既定)
    TcpLinker,
  }

  /// <summary>
  /// None is member 0 and therefore the default for FlaskAuthType.
  /// </summary>
  public enum LEDLinkFlaskAuthType
  {
    None,
    Basic,
    Digest,
  }

  public enum LEDLinkBGType
  {
    SingleColor,
    Preset,
  }

  public enum LEDLinkFGType
  {
    Text,
    Image,
  }

  public enum LEDLinkOutputPortValue
  {
    Off,
    High,
  }
}
