// Stand-in for Android.Content.Res: ids and names from the app's Resource class (found through its [assembly: ResourceDesigner]),
// values from Resources/values/*.xml, layouts from Resources/layout, assets from Assets/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		// The android:id/... ids the stand-in itself uses.
		internal static readonly Dictionary<string, int> FrameworkIds = new Dictionary<string, int> {
			["content"] = 0x01020002, ["message"] = 0x0102000b, ["title"] = 0x01020016, ["button1"] = 0x01020019, ["button2"] = 0x0102001a,
		};
		internal static readonly Resources Instance = new Resources ();
		readonly Dictionary<int, (string type, string name)> names = FrameworkIds.ToDictionary (kv => kv.Value, kv => ("id", kv.Key));
		readonly Dictionary<(string type, string name), int> ids = new Dictionary<(string, string), int> ();
		readonly Dictionary<int, XElement> layouts = new Dictionary<int, XElement> ();
		Dictionary<(string type, string name), string> values;
		bool scanned;
		int nextId = 0x7f7f0000;

		Resources () { }

		// The app's Resource class, once loaded: nested class Layout -> type "layout", and so on.
		void Scan ()
		{
			var designer = scanned ? null : ActivityThread.LoadedAssemblies ()
				.SelectMany (a => a.GetCustomAttributes<ResourceDesignerAttribute> ().Where (d => d.IsApplication).Select (d => a.GetType (d.FullName, false)))
				.FirstOrDefault (t => t != null);
			if (designer == null)
				return;
			scanned = true;
			foreach (var nested in designer.GetNestedTypes ().Where (t => t.Name != "Styleable"))
				foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
					var key = (nested.Name == "Attribute" ? "attr" : nested.Name.ToLowerInvariant (), f.Name);
					names.TryAdd (ids [key] = (int) f.GetValue (null), key);
				}
		}

		(string type, string name)? Lookup (int id)
		{
			lock (names) {
				Scan ();
				return names.TryGetValue (id, out var n) ? n : null;
			}
		}

		int Find (string type, string name)
		{
			lock (names) {
				Scan ();
				return ids.TryGetValue ((type, name.Replace ('.', '_')), out var id) ? id : 0;
			}
		}

		static Exception NotFound (int id) => new NotFoundException ("Resource ID #0x" + id.ToString ("x"));

		Dictionary<(string type, string name), string> Values ()
		{
			lock (layouts) {
				if (values != null)
					return values;
				var dir = System.IO.Path.Combine (ActivityThread.AppDir, "Resources", "values");
				return values = (Directory.Exists (dir) ? Directory.GetFiles (dir, "*.xml") : new string [0])
					.SelectMany (f => XDocument.Load (f).Root.Elements ())
					.Select (e => (type: e.Name.LocalName == "item" ? (string) e.Attribute ("type") : e.Name.LocalName, name: ((string) e.Attribute ("name"))?.Replace ('.', '_'), e.Value))
					.Where (v => v.type != null && v.name != null).GroupBy (v => (v.type, v.name)).ToDictionary (g => g.Key, g => g.Last ().Value);
			}
		}

		// A value with "@type/name" references followed, or the literal text; null for an unknown reference.
		internal string Resolve (string value)
		{
			for (int depth = 0; value != null && value.StartsWith ("@") && depth < 10; depth++) {
				var m = Regex.Match (value, @"^@(?:\+|android:)?(\w+)/([\w.]+)$");
				if (!m.Success)
					return value;
				value = Values ().TryGetValue ((m.Groups [1].Value, m.Groups [2].Value.Replace ('.', '_')), out var v) ? v : null;
			}
			if (value == null)
				return null;
			value = value.Trim ();
			return value.Length > 1 && value [0] == '"' && value [value.Length - 1] == '"' ? Regex.Unescape (value.Substring (1, value.Length - 2).Replace ("\\'", "'"))
				: Regex.Replace (Regex.Replace (value, @"\s+", " "), @"\\(.)", m => m.Groups [1].Value == "n" ? "\n" : m.Groups [1].Value);
		}

		string Value (int id, string type) => Lookup (id) is var n && n?.type == type && Values ().TryGetValue (n.Value, out var v) ? Resolve (v) : throw NotFound (id);

		public string GetString (int id) => Value (id, "string");
		public Color GetColor (int id) => ParseColor (Value (id, "color"));
		public string GetResourceEntryName (int resid) => Lookup (resid)?.name ?? throw NotFound (resid);

		// #RGB, #ARGB, #RRGGBB or #AARRGGBB.
		static Color ParseColor (string s)
		{
			var hex = s.TrimStart ('#');
			hex = hex.Length <= 4 ? string.Concat (hex.Select (c => new string (c, 2))) : hex;
			return new Color (unchecked ((int) Convert.ToUInt32 (hex.Length == 6 ? "FF" + hex : hex, 16)));
		}

		// "name" with defType, "type/name" or "package:type/name"; 0 if there is none.
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			var m = Regex.Match (name ?? "", @"^@?(?:[\w.]+:)?(?:(\w+)/)?([\w.]+)$");
			var type = m.Groups [1].Success ? m.Groups [1].Value : defType;
			return m.Success && type != null ? Find (type, m.Groups [2].Value) : 0;
		}

		// "@+id/x", "@id/x", "@android:id/x", "@layout/x"...; an unknown id name gets a new id.
		internal int IdOf (string reference)
		{
			var m = Regex.Match (reference, @"^@\+?(android:)?(\w+)/([\w.]+)$");
			if (!m.Success)
				return View.NoId;
			var (type, name) = (m.Groups [2].Value, m.Groups [3].Value);
			if (m.Groups [1].Success && FrameworkIds.TryGetValue (name, out var fid))
				return fid;
			var id = Find (type, name);
			if (id != 0 || type != "id")
				return id;
			lock (names) {
				if (!ids.TryGetValue ((type, name), out id)) {
					while (names.ContainsKey (++nextId)) { }
					names [ids [(type, name)] = id = nextId] = (type, name);
				}
				return id;
			}
		}

		internal string NameOf (int id) => id == View.NoId ? null : Lookup (id)?.name;

		// The ids a host may mean by a name: the app's, then the framework's.
		internal IEnumerable<int> IdsNamed (string name) => new[] { Find ("id", name), FrameworkIds.GetValueOrDefault (name) }.Where (id => id != 0);

		// Resources/layout/NAME.axml (or .xml), the name compared without case.
		internal XElement Layout (int id)
		{
			lock (layouts) {
				if (layouts.TryGetValue (id, out var cached))
					return cached;
				var name = Lookup (id) is var n && n?.type == "layout" ? n.Value.name : throw NotFound (id);
				var dir = System.IO.Path.Combine (ActivityThread.AppDir, "Resources", "layout");
				var file = (Directory.Exists (dir) ? Directory.GetFiles (dir) : new string [0]).FirstOrDefault (f => string.Equals (System.IO.Path.GetFileNameWithoutExtension (f), name, StringComparison.OrdinalIgnoreCase)
					&& (f.EndsWith (".axml", StringComparison.OrdinalIgnoreCase) || f.EndsWith (".xml", StringComparison.OrdinalIgnoreCase))) ?? throw new NotFoundException ("layout " + name + " not found in " + dir);
				return layouts [id] = XDocument.Load (file, LoadOptions.SetLineInfo).Root;
			}
		}

		public partial class NotFoundException : Exception { public NotFoundException (string message) : base (message) { } }

		public partial class Theme : Java.Lang.Object { internal static readonly Theme Instance = new Theme (); }
	}

	public sealed partial class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();
		/// <summary>
		/// Reads from the app's Assets folder on disk, so a missing asset throws
		/// System.IO.FileNotFoundException, where Android throws Java.IO.FileNotFoundException.
		/// </summary>
		public Stream Open (string fileName) => File.OpenRead (System.IO.Path.Combine (ActivityThread.AppDir, "Assets", fileName));
	}
}
