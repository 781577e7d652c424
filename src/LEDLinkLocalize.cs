/*
 * Supplies the display text for the string keys that settings store in place of labels:
 * background, foreground, audio, action and position choices. GetDefault builds a new dictionary
 * on each call, so a caller may change its copy without affecting others.
 */
using System.Collections.Generic;

namespace LEDLinkEditor
{
  public class LEDLinkLocalize
  {
    /// <summary>
    /// The keys match the defaults in LEDLinkContent, such as "none_bg", "audio_none",
    /// "action_none" and "position_scroll_normal", so a fresh page resolves every label.
    /// </summary>
    public static Dictionary<string, string> GetDefault()
    {
      return new Dictionary<string, string>()
      {
        { "none_bg", "背景なし" },
        { "none_fg", "画像なし" },
        { "content_error", "--- エラー表示" },
        { "audio_none", "音声なし" },
        { "audio_news", "Ch. 0 通知音" },
        { "audio_alert", "Ch. 1 警報音" },
        { "action_none", "無し" },
        { "action_blink_off_fast", "点滅(高速)" },
        { "action_blink_off_normal", "点滅(普通)" },
        { "action_blink_off_slow", "点滅(低速)" },
        { "action_blink_reverse_fast", "反転点滅(高速)" },
        { "action_blink_reverse_normal", "反転点滅(普通)" },
        { "action_blink_reverse_slow", "反転点滅(低速)" },
        { "position_scroll_fast", "スクロール(高速)" },
        { "position_scroll_normal", "スクロール(普通)" },
        { "position_scroll_slow", "スクロール(低速)" },
        { "position_scroll_no_spaces_fast", "スクロール(余白なし)(高速)" },
        { "position_scroll_no_spaces_normal", "スクロール(余白なし)(普通)" },
        { "position_scroll_no_spaces_slow", "スクロール(余白なし)(低速)" },
        { "position_left", "固定表示(左寄せ)" },
        { "position_center", "固定表示(中央寄せ)" },
        { "position_right", "固定表示(右寄せ)" },
      };
    }
  }
}
