// A plain stand-in for the Produire runtime (Produire.Core), written from the calls in src/PApplication.cs.
// It does not interpret Produire: it reports what it would run, with the plug-ins and arguments, and the script's text.
namespace Produire
{
	public class ProduireFile
	{
		internal string Name;
		internal string Text;
		public static ProduireFile Load(System.Reflection.Assembly assembly, string ns, string name)
		{
			System.IO.Stream stream = assembly.GetManifestResourceStream(ns + "." + name);
			if (stream == null)
			{
				return null;
			}
			using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
			{
				return new ProduireFile { Name = name, Text = reader.ReadToEnd() };
			}
		}
	}
	public class ConsoleMessageNotifier
	{
		public void Notify(string message)
		{
			System.Console.WriteLine(message);
		}
	}
	public class ScriptEngine
	{
		private static string notifierName;
		public string[] ApplicationArguments;
		public static void SetMessageNotifierName(string name)
		{
			ScriptEngine.notifierName = name;
		}
		public void SetDreamer()
		{
		}
		public void SetDebugHost(Debugger.ConsoleDebugger debugger)
		{
		}
		public void Run(ProduireFile file, TypeModel.PluginManager pluginManager)
		{
			ConsoleMessageNotifier notifier = (ConsoleMessageNotifier)System.Activator.CreateInstance(System.Type.GetType(ScriptEngine.notifierName, true));
			notifier.Notify(file.Name + " [" + string.Join(", ", pluginManager.FileNames) + "] " + string.Join(" ", this.ApplicationArguments));
			notifier.Notify(file.Text);
		}
	}
}
namespace Produire.Debugger
{
	public class ConsoleDebugger
	{
	}
}
namespace Produire.TypeModel
{
	public class PluginManager
	{
		internal System.Collections.Generic.List<string> FileNames = new System.Collections.Generic.List<string>();
		public static System.Collections.Generic.Dictionary<string, System.Reflection.Assembly> GetResourceAssemblies(System.Collections.Generic.Dictionary<string, System.Reflection.Assembly> list)
		{
			return new System.Collections.Generic.Dictionary<string, System.Reflection.Assembly>(list, new SimpleNameComparer());
		}
		public static void LoadBaseLibrary()
		{
		}
		public void LoadAsStandard(System.Reflection.Assembly assembly, string fileName)
		{
			this.FileNames.Add(fileName);
		}
		private class SimpleNameComparer : System.Collections.Generic.IEqualityComparer<string>
		{
			public bool Equals(string x, string y)
			{
				return new System.Reflection.AssemblyName(x).Name == new System.Reflection.AssemblyName(y).Name;
			}
			public int GetHashCode(string name)
			{
				return new System.Reflection.AssemblyName(name).Name.GetHashCode();
			}
		}
	}
}
