// Stand-in for Unity's bridge to Android's Java classes, which needs a device: each call on a
// Java object logs the class, the method and the arguments instead.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaObject " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) where ReturnType : AndroidJavaObject
		{
			return (ReturnType)new AndroidJavaObject(className);
		}
	}
}
