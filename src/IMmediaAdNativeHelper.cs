/// <summary>
/// A call like Call(name, "x", y) binds to the signature overload rather than the params one, so to
/// pass a string as the first argument, wrap the arguments in an object[].
/// </summary>
public interface IMmediaAdNativeHelper
{
	void CreateInstance (string className, string instanceMethod);
	
	/// <summary>
	/// Call specified method in native code, with the given arguments.
	/// </summary>
	void Call (string methodName, params object[] args);
	/// <summary>
	/// Call specified method in native code, with args as specified.
	/// </summary>
	/// <param name="methodName">Method name.</param>
	/// <param name="signature">Method signature. eg: (I)V .</param>
	/// <param name="arg">Argument.</param>
	void Call (string methodName, string signature, object arg);
	/// <summary>
	/// Call specified method in native code, with return value, and parameters as specified.
	/// </summary>
	/// <typeparam name="ReturnType">The 1st type parameter.</typeparam>
	/// <param name="methodName">Method name.</param>
	/// <param name="args">Arguments.</param>
	ReturnType Call<ReturnType> (string methodName, params object[] args);	
}
