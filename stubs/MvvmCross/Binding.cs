// Stand-in for MvvmCross.Binding 5 and its Android part: binding contexts, BindingInflate with "MvxBind" bindings, MvxListView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Droid.Platform;

namespace MvvmCross.Binding
{
	/// <summary>
	/// MvvmCross also defines OneTime and OneWayToSource, but this stub has only these three, so
	/// Mode=OneTime in an MvxBind makes Enum.Parse throw.
	/// </summary>
	public enum MvxBindingMode { Default, TwoWay, OneWay }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
	public interface IMvxTargetBindingFactoryRegistry
	{
	}

	/// <summary>
	/// Empty here. MvvmCross's registry holds the target binding factories. This stub never
	/// consults it; MvxViewBinding finds targets by reflection instead.
	/// </summary>
	public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
	{
	}
}

namespace MvvmCross.Binding.BindingContext
{
	public interface IMvxBindingContext : IDisposable
	{
		object DataContext { get; set; }
		void ClearAllBindings ();
	}

	public interface IMvxBindingContextOwner
	{
		IMvxBindingContext BindingContext { get; set; }
	}

	/// <summary>Holds the bindings of one view owner; a new DataContext rebinds them all.</summary>
	public class MvxBindingContext : IMvxBindingContext
	{
		readonly List<Droid.BindingContext.MvxViewBinding> bindings = new List<Droid.BindingContext.MvxViewBinding> ();
		object dataContext;

		public MvxBindingContext () { }
		public MvxBindingContext (object dataContext) { this.dataContext = dataContext; }

		/// <summary>
		/// MvvmCross's binding context also raises DataContextChanged when this is set; this stub
		/// has no such event and only rebinds its own bindings.
		/// </summary>
		public object DataContext
		{
			get => dataContext;
			set {
				dataContext = value;
				foreach (var b in bindings.ToList ())
					b.SetSource (value);
			}
		}

		internal void Add (Droid.BindingContext.MvxViewBinding binding)
		{
			bindings.Add (binding);
			binding.SetSource (dataContext);
		}

		public void ClearAllBindings ()
		{
			foreach (var b in bindings)
				b.Dispose ();
			bindings.Clear ();
		}

		public void Dispose () => ClearAllBindings ();
	}

	public class MvxTaskBasedBindingContext : MvxBindingContext
	{
	}

	public static class MvxBindingContextOwnerExtensions
	{
		public static void EnsureBindingContextSet (this IMvxBindingContextOwner owner, Bundle b0)
		{
			if (owner.BindingContext == null)
				owner.BindingContext = new MvxBindingContext ();
		}
	}
}

namespace MvvmCross.Binding.Droid.BindingContext
{
	public interface IMvxAndroidBindingContextOwner : IMvxBindingContextOwner
	{
	}

	public static class MvxBindingInflateExtensions
	{
		public static View BindingInflate (this IMvxAndroidBindingContextOwner owner, int resourceId, ViewGroup viewGroup) =>
			owner.BindingInflate (resourceId, viewGroup, viewGroup != null);

		/// <summary>Inflates the layout; each element's MvxBind attribute binds it to the owner's DataContext
		/// (applied once the whole layout exists, so the layout's own values come first).</summary>
		public static View BindingInflate (this IMvxAndroidBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot)
		{
			owner.EnsureBindingContextSet (null);
			var context = owner as Context ?? (owner as Fragment)?.Activity ?? Mvx.Resolve<IMvxAndroidCurrentTopActivity> ().Activity;
			var inflater = LayoutInflater.From (context).CloneInContext (context);
			var factory = new MvxBindingLayoutFactory (inflater, (MvxBindingContext) owner.BindingContext);
			inflater.Factory = factory;
			var view = inflater.Inflate (resourceId, viewGroup, attachToRoot);
			foreach (var b in factory.Created)
				b.Apply ();
			return view;
		}
	}

	/// <summary>Creates each layout element (a type from the setup's view assemblies, else the inflater's own) and reads its MvxBind.</summary>
	sealed class MvxBindingLayoutFactory : Java.Lang.Object, LayoutInflater.IFactory
	{
		readonly LayoutInflater inflater;
		readonly MvxBindingContext bindingContext;
		public readonly List<MvxViewBinding> Created = new List<MvxViewBinding> ();

		public MvxBindingLayoutFactory (LayoutInflater inflater, MvxBindingContext bindingContext) { this.inflater = inflater; this.bindingContext = bindingContext; }

		public View OnCreateView (string name, Context context, IAttributeSet attrs)
		{
			var view = inflater.CreateView (MvxViewTypes.Find (name)?.FullName ?? name, null, attrs);
			string bind = null;   // local:MvxBind, whatever the prefix's namespace
			for (int i = 0; i < attrs.AttributeCount; i++)
				if (attrs.GetAttributeName (i) == "MvxBind")
					bind = attrs.GetAttributeValue (i);
			if (view != null && !string.IsNullOrWhiteSpace (bind))
				foreach (var b in MvxViewBinding.Parse (view, bind)) {
					Created.Add (b);
					bindingContext.Add (b);
				}
			return view;
		}
	}

	/// <summary>One "Target Source[, Converter=Name][, ConverterParameter=x][, CommandParameter=x][, Mode=OneWay]" binding of a view
	/// (or "Target Converter(Source)").</summary>
	sealed class MvxViewBinding : IDisposable
	{
		const BindingFlags Declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
		static readonly object Fail = new object ();

		readonly View view;
		readonly string target;
		readonly string[] path;
		readonly IMvxValueConverter converter;
		readonly object converterParameter, commandParameter;
		Type targetType;
		Action<object> set;
		Func<object> get;
		EventInfo targetEvent;
		Delegate targetHandler;
		object source;
		bool ready, updating;

		public static IEnumerable<MvxViewBinding> Parse (View view, string text)
		{
			foreach (var part in text.Split (';').Select (p => p.Trim ()).Where (p => p.Length > 0)) {
				var space = part.IndexOfAny (new[] { ' ', '\t' });
				var target = space < 0 ? part : part.Substring (0, space);
				var items = (space < 0 ? "" : part.Substring (space + 1)).Split (',').Select (s => s.Trim ()).ToList ();
				// Any key other than Converter, ConverterParameter, CommandParameter and Mode is
				// parsed but never read, so MvvmCross options such as FallbackValue have no effect
				// here.
				var options = items.Skip (1).Select (s => s.Split (new[] { '=' }, 2)).Where (kv => kv.Length == 2)
					.ToDictionary (kv => kv [0].Trim (), kv => (object) kv [1].Trim ().Trim ('\'', '"'));
				var sourcePath = items [0];
				// Only one Name(Source) call is recognised. For "A(B(C))", A becomes the converter
				// and "B(C)" is looked up as a property name, which yields null, where MvvmCross's
				// Tibet syntax would evaluate the nested call.
				var call = Regex.Match (sourcePath, @"^(\w+)\((.*)\)$");
				if (call.Success) {
					options ["Converter"] = call.Groups [1].Value;
					sourcePath = call.Groups [2].Value.Trim ();
				}
				IMvxValueConverter converter = null;
				if (options.TryGetValue ("Converter", out var name) && (converter = Mvx.Resolve<IMvxValueConverterRegistry> ().Find ((string) name)) == null)
					Mvx.Warning ("MvxBind: no value converter {0}", name);
				options.TryGetValue ("Mode", out var mode);
				yield return new MvxViewBinding (view, target, sourcePath, converter, options.GetValueOrDefault ("ConverterParameter"),
					options.GetValueOrDefault ("CommandParameter"), mode is string m ? Enum.Parse<MvxBindingMode> (m) : MvxBindingMode.Default);
			}
		}

		MvxViewBinding (View view, string target, string sourcePath, IMvxValueConverter converter, object converterParameter, object commandParameter, MvxBindingMode mode)
		{
			this.view = view;
			this.target = target;
			this.converter = converter;
			this.converterParameter = converterParameter;
			this.commandParameter = commandParameter;
			// Only dotted property names are followed. An indexer path such as Items[0], which
			// MvvmCross accepts, is looked up here as a property of that name and evaluates to
			// null.
			path = sourcePath == "" || sourcePath == "." ? new string[0] : sourcePath.Split ('.');
			var type = view.GetType ();
			PropertyInfo property;
			MethodInfo[] setters;
			if (target == "DrawableName" && view is ImageView image) {
				targetType = typeof (string);
				set = v => {
					var res = view.Context.Resources;
					var id = res.GetIdentifier ((string) v, "drawable", view.Context.PackageName);
					image.SetImageResource (id != 0 ? id : res.GetIdentifier ((string) v, "mipmap", view.Context.PackageName));
				};
			} else if ((property = Member (type, t => t.GetProperty (target, Declared))) != null && property.CanWrite) {
				targetType = property.PropertyType;
				set = v => {
					if ((v = To (v, targetType)) != Fail)
						property.SetValue (view, v);
				};
				get = () => property.GetValue (view);
				// Two-way when the view says when the value changes: <Target>Changed / <Target>Change, or EditText's AfterTextChanged.
				if (mode == MvxBindingMode.Default || mode == MvxBindingMode.TwoWay)
					Subscribe (target == "Text" ? (view is EditText ? Member (type, t => t.GetEvent ("AfterTextChanged", Declared)) : null)
						: Member (type, t => t.GetEvent (target + "Changed", Declared) ?? t.GetEvent (target + "Change", Declared)), TargetChanged);
			} else if ((setters = type.GetMethods ().Where (mi => mi.Name == "Set" + target && mi.GetParameters ().Length == 1).ToArray ()).Length > 0) {
				targetType = setters [0].GetParameters () [0].ParameterType;
				set = v => {
					var mi = setters.FirstOrDefault (s => s.GetParameters () [0].ParameterType.IsInstanceOfType (v)) ?? setters [0];
					if ((v = To (v, mi.GetParameters () [0].ParameterType)) != Fail)
						mi.Invoke (view, new[] { v });
				};
			} else if (!Subscribe (Member (type, t => t.GetEvent (target, Declared)), ExecuteCommand))
				Mvx.Warning ("MvxBind: {0} has no binding target {1}", type.Name, target);
		}

		static T Member<T> (Type type, Func<Type, T> find) where T : class
		{
			for (; type != null; type = type.BaseType)
				if (find (type) is T found)
					return found;
			return null;
		}

		/// <summary>Subscribes an action to an event of any delegate type.</summary>
		bool Subscribe (EventInfo e, Action action)
		{
			if (e == null)
				return false;
			var ps = e.EventHandlerType.GetMethod ("Invoke").GetParameters ().Select (p => Expression.Parameter (p.ParameterType)).ToArray ();
			targetHandler = Expression.Lambda (e.EventHandlerType, Expression.Invoke (Expression.Constant (action)), ps).Compile ();
			e.AddEventHandler (view, targetHandler);
			targetEvent = e;
			return true;
		}

		public void SetSource (object newSource)
		{
			if (source is INotifyPropertyChanged old)
				old.PropertyChanged -= SourceChanged;
			source = newSource;
			if (source is INotifyPropertyChanged npc && set != null)
				npc.PropertyChanged += SourceChanged;
			if (ready)
				Apply ();
		}

		void SourceChanged (object sender, PropertyChangedEventArgs e)
		{
			// Only the root source's PropertyChanged for the first path segment triggers an
			// update. Changes on intermediate objects along a path like A.B go unnoticed, whereas
			// MvvmCross watches every level of the chain.
			if (string.IsNullOrEmpty (e.PropertyName) || path.Length == 0 || e.PropertyName == path [0])
				ActivityThread.RunOnUiThread (Apply);
		}

		object Evaluate ()
		{
			object o = source;
			foreach (var name in path)
				o = o == null ? null : Member (o.GetType (), t => t.GetProperty (name, Declared))?.GetValue (o);
			return o;
		}

		/// <summary>Source to target.</summary>
		public void Apply ()
		{
			ready = true;
			if (set == null || source == null)
				return;
			updating = true;
			try {
				var value = Evaluate ();
				set (converter == null ? value : converter.Convert (value, targetType, converterParameter, CultureInfo.CurrentUICulture));
			} catch (Exception e) {
				Mvx.Warning ("MvxBind: {0} {1}: {2}", target, string.Join (".", path), e.InnerException?.Message ?? e.Message);
			} finally {
				updating = false;
			}
		}

		/// <summary>Target to source (two-way bindings).</summary>
		void TargetChanged ()
		{
			if (!ready || updating || source == null || path.Length == 0)
				return;
			object owner = source;
			foreach (var name in path.Take (path.Length - 1))
				owner = owner == null ? null : Member (owner.GetType (), t => t.GetProperty (name, Declared))?.GetValue (owner);
			var property = owner == null ? null : Member (owner.GetType (), t => t.GetProperty (path [path.Length - 1], Declared));
			if (property?.SetMethod == null || !property.SetMethod.IsPublic)
				return;
			var value = get ();
			if (converter != null)
				value = converter.ConvertBack (value, property.PropertyType, converterParameter, CultureInfo.CurrentUICulture);
			if ((value = To (value, property.PropertyType)) != Fail)
				property.SetValue (owner, value);
		}

		/// <summary>
		/// CanExecute is checked only when the event fires. Unlike MvvmCross's click binding, this
		/// stub never sets the view's Enabled state or listens to CanExecuteChanged.
		/// </summary>
		void ExecuteCommand ()
		{
			if (ready && Evaluate () is ICommand command && command.CanExecute (commandParameter))
				command.Execute (commandParameter);
		}

		/// <summary>Converts for a property of the given type (Convert.ChangeType, anything to string, bool to ViewStates), or Fail.</summary>
		static object To (object value, Type type)
		{
			type = Nullable.GetUnderlyingType (type) ?? type;
			if (value == null)
				return type == typeof (string) ? "" : type.IsValueType ? Activator.CreateInstance (type) : null;
			if (type.IsInstanceOfType (value))
				return value;
			if (type == typeof (string))
				return Convert.ToString (value, CultureInfo.CurrentCulture);
			if (type == typeof (ViewStates) && value is bool b)
				return b ? ViewStates.Visible : ViewStates.Gone;
			try {
				if (type.IsEnum)
					return value is string s ? Enum.Parse (type, s, true) : Enum.ToObject (type, Convert.ToInt64 (value));
				return Convert.ChangeType (value, type, CultureInfo.CurrentCulture);
			} catch (Exception) {
				return Fail;
			}
		}

		public void Dispose ()
		{
			SetSource (null);
			targetEvent?.RemoveEventHandler (view, targetHandler);
			targetEvent = null;
		}
	}

	/// <summary>The setup's AndroidViewAssemblies: layout element names resolve to view types there.</summary>
	static class MvxViewTypes
	{
		static readonly Dictionary<string, Type> found = new Dictionary<string, Type> ();
		internal static List<Assembly> Assemblies = new List<Assembly> ();

		internal static IEnumerable<Type> TypesOf (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		/// <summary>A full name (case-insensitive, so Java package names work too), or an MvvmCross short name like MvxListView.</summary>
		internal static Type Find (string name)
		{
			lock (found) {
				if (found.TryGetValue (name, out var type))
					return type;
				var views = Assemblies.SelectMany (TypesOf).Where (t => !t.IsAbstract && typeof (View).IsAssignableFrom (t)).ToList ();
				var shortName = name.StartsWith ("Mvx.", StringComparison.Ordinal) ? name.Substring (4) : name;
				type = views.FirstOrDefault (t => string.Equals (t.FullName, name, StringComparison.OrdinalIgnoreCase))
					?? (shortName.Contains ('.') ? null : views.FirstOrDefault (t => t.Name == shortName && t.Assembly != typeof (View).Assembly));
				return found [name] = type;
			}
		}
	}
}

namespace MvvmCross.Binding.Droid.Views
{
	/// <summary>A ListView over ItemsSource (each item shown by its ToString); ItemClick runs its command with the item.</summary>
	public class MvxListView : ListView
	{
		readonly MvxAdapter adapter;

		public MvxListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Adapter = adapter = new MvxAdapter (context);
			base.ItemClick += (sender, e) => {
				var item = adapter.GetRawItem (e.Position);
				if (ItemClick?.CanExecute (item) == true)
					ItemClick.Execute (item);
			};
		}

		public IEnumerable ItemsSource { get => adapter.ItemsSource; set => adapter.ItemsSource = value; }

		public new ICommand ItemClick { get; set; }
	}

	public class MvxAdapter : BaseAdapter
	{
		readonly Context context;
		IEnumerable items;

		public MvxAdapter (Context context) { this.context = context; }

		public IEnumerable ItemsSource
		{
			get => items;
			set {
				if (items is INotifyCollectionChanged old)
					old.CollectionChanged -= CollectionChanged;
				items = value;
				if (items is INotifyCollectionChanged now)
					now.CollectionChanged += CollectionChanged;
				NotifyDataSetChanged ();
			}
		}

		void CollectionChanged (object sender, NotifyCollectionChangedEventArgs e) => ActivityThread.RunOnUiThread (NotifyDataSetChanged);

		public object GetRawItem (int position) => items?.Cast<object> ().ElementAtOrDefault (position);

		public override int Count => items?.Cast<object> ().Count () ?? 0;

		public override Java.Lang.Object GetItem (int position) => new Item (GetRawItem (position));

		public override long GetItemId (int position) => position;

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var text = convertView as TextView ?? new TextView (context);
			text.Text = GetRawItem (position)?.ToString () ?? "";
			return text;
		}

		/// <summary>An item as a Java object: prints as the item.</summary>
		sealed class Item : Java.Lang.Object
		{
			readonly object value;
			public Item (object value) { this.value = value; }
			public override string ToString () => value?.ToString () ?? "";
		}
	}
}
