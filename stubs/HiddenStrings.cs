// Stand-in for the program's hidden strings and images (see shared/GUIDE.md, "Hidden strings and images").
// The real text and art are hidden from readers and are not decoded here: each call returns a
// placeholder made from its key alone (the same for the same key, different for different keys),
// and each image is a blank bitmap. There is no table of texts and no key-to-text logic.
using System.Drawing;

/// <summary>Placeholder text built from a hidden-string key.</summary>
internal static class HiddenKey
{
	internal static string Of(string prefix, string key)
	{
		return prefix + "_" + key;
	}
}

public static class LocalizedText
{
	public static string bm(int key) { return HiddenKey.Of("bm", key.ToString()); }
}

public static class StringResolver
{
	public static string bk(int key) { return HiddenKey.Of("bk", key.ToString()); }
	public static string bl(int key) { return HiddenKey.Of("bl", key.ToString()); }
}

public static class StringLookup
{
	public static string bh(int key) { return HiddenKey.Of("bh", key.ToString()); }
}

public static class PubConst
{
	public static readonly string __2151 = HiddenKey.Of("PubConst", "2151");
}

public static class IconCatalog
{
	private static Image Blank() { return new Bitmap(16, 16); }
	public static Image fx() { return Blank(); }
	public static Image fy() { return Blank(); }
	public static Image fz() { return Blank(); }
	public static Image ga() { return Blank(); }
	public static Image gb() { return Blank(); }
	public static Image gc() { return Blank(); }
	public static Image gy() { return Blank(); }
}

/// <summary>Message ids for AppLibrary.MessageSeqGetWord.</summary>
public enum F
{
	MsgF0107, MsgF0116, MsgF0121, MsgF0122, MsgF0123, MsgF0130, MsgF0197, MsgF0211, MsgF0416, MsgF0421, MsgF0754, MsgF0849,
}

namespace App.Class
{
	public class Message
	{
		public string G(string code) { return HiddenKey.Of("G", code); }
		public static string GetMessagetext(string group, string code) { return HiddenKey.Of("GM", group + "_" + code); }
	}
}

namespace App.Lib
{
	public static partial class AppLibrary
	{
		public static string MessageSeqGetWord(F id) { return HiddenKey.Of("F", id.ToString()); }
		public static string C2S(string code) { return HiddenKey.Of("C2S", code); }
	}
}
