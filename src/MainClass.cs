internal partial class MainClass
{
	/// <summary>
	/// Writes the exception object to standard error as text, and does nothing else.
	/// </summary>
	private static void HandleException(object sender, System.UnhandledExceptionEventArgs e)
	{
		System.Console.Error.WriteLine(e.ExceptionObject);
	}
}
