internal partial class MainClass
{
	private static Produire.ScriptEngine se;
	public static System.Collections.Generic.Dictionary<string, System.Reflection.Assembly> list = new System.Collections.Generic.Dictionary<string, System.Reflection.Assembly>();
	private static System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ProcessTsuisekiKunNN.PApplication", typeof(MainClass).Assembly);
	/// <summary>
	/// Returns the assembly cached under the requested display name, loading it once from a
	/// resource stored under that same name.
	/// </summary>
	private static System.Reflection.Assembly Resolve(object sender, System.ResolveEventArgs e)
	{
		string name = e.Name;
		if (!MainClass.list.ContainsKey(name))
		{
			// Storing null first marks the name as tried, so a missing or failing resource is
			// attempted only once and later requests for it return null without reloading.
			MainClass.list[name] = null;
			try
			{
				System.Reflection.Assembly assembly = System.Reflection.Assembly.Load((byte[])MainClass.rm.GetObject(name));
				// The entry is keyed by the loaded assembly's FullName; if that differs from the
				// requested name, the requested key keeps its null and null is returned.
				MainClass.list[assembly.FullName] = assembly;
			}
			catch
			{
			}
		}
		return MainClass.list[name];
	}
	internal void RunCode(string[] args)
	{
		// The list is replaced with whatever the plugin manager returns, after handing it the
		// assemblies the static constructor preloaded.
		MainClass.list = Produire.TypeModel.PluginManager.GetResourceAssemblies(MainClass.list);
		// From here on, names the runtime cannot resolve are no longer served from the embedded
		// resources.
		System.AppDomain.CurrentDomain.AssemblyResolve -= MainClass.Resolve;
		Produire.TypeModel.PluginManager.LoadBaseLibrary();
		Produire.TypeModel.PluginManager pluginManager = new Produire.TypeModel.PluginManager();
		// These four keys must equal the FullName of the assemblies preloaded in the static
		// constructor, or the dictionary indexer throws KeyNotFoundException.
		pluginManager.LoadAsStandard(MainClass.list["utopiat.Host, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "utopiat.Host.dll");
		pluginManager.LoadAsStandard(MainClass.list["Produire.Core, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "Produire.Core.dll");
		pluginManager.LoadAsStandard(MainClass.list["Produire.WinControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "Produire.WinControl.dll");
		pluginManager.LoadAsStandard(MainClass.list["utopiat.Control, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"], "utopiat.Control.dll");
		System.Reflection.Assembly entryAssembly = System.Reflection.Assembly.GetEntryAssembly();
		// The notifier type is named before the engine is constructed.
		Produire.ScriptEngine.SetMessageNotifierName("Produire.ConsoleMessageNotifier, Produire.Core, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11");
		MainClass.se = new Produire.ScriptEngine();
		Produire.ScriptEngine engine = MainClass.se;
		engine.ApplicationArguments = args;
		engine.SetDreamer();
		engine.SetDebugHost(new Produire.Debugger.ConsoleDebugger());
		// The script is read from the entry assembly; when the load returns null the method ends
		// without running anything.
		Produire.ProduireFile produireFile = Produire.ProduireFile.Load(entryAssembly, "ProcessTsuisekiKunNN", "ProcessTsuisekiKunNN.rdrx");
		if (produireFile != null)
		{
			engine.Run(produireFile, pluginManager);
		}
	}
	/// <summary>
	/// Runs before Main's first use of the class, so the four assemblies are cached and the
	/// resolver hooked before RunCode looks them up.
	/// </summary>
	static MainClass()
	{
		System.AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(MainClass.HandleException);
		System.Reflection.Assembly assembly = System.Reflection.Assembly.Load((byte[])MainClass.rm.GetObject("utopiat.Host, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		MainClass.list[assembly.FullName] = assembly;
		assembly = System.Reflection.Assembly.Load((byte[])MainClass.rm.GetObject("Produire.Core, Version=0.1.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		MainClass.list[assembly.FullName] = assembly;
		assembly = System.Reflection.Assembly.Load((byte[])MainClass.rm.GetObject("Produire.WinControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		MainClass.list[assembly.FullName] = assembly;
		assembly = System.Reflection.Assembly.Load((byte[])MainClass.rm.GetObject("utopiat.Control, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		MainClass.list[assembly.FullName] = assembly;
		// The resolver is attached only after the four preloads, so those loads do not go through
		// it.
		System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(MainClass.Resolve);
	}
	[System.STAThread]
	public static void Main(string[] args)
	{
		new MainClass().RunCode(args);
	}
}
