// Stand-in for Java.Interop (JniPeerMembers and friends) as .NET for Android uses it.
// There is no JVM here: every invocation returns no object (a zero reference) or the default value.
namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable { }

	public struct JniObjectReference
	{
		public IntPtr Handle { get; }
	}

	public sealed class JniType
	{
		public JniType (string classname) { }
		/// <summary>
		/// Always a zero reference, unlike Java.Interop, which holds the class it looked up by
		/// name.
		/// </summary>
		public JniObjectReference PeerReference => default;
	}

	// An argument for a Java call; no Java call ever reads it.
	public struct JniArgumentValue
	{
		public JniArgumentValue (IntPtr value) { }
		public JniArgumentValue (IJavaPeerable value) { }
		public JniArgumentValue (bool value) { }
		public JniArgumentValue (int value) { }
		public JniArgumentValue (long value) { }
		public JniArgumentValue (double value) { }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType) : this (jniPeerTypeName, managedPeerType, false) { }
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods
		{
			internal JniInstanceMethods (JniPeerMembers members) { }
			/// <summary>
			/// Makes no Java object and returns a zero reference, unlike Java.Interop, which calls
			/// the Java constructor; FinishCreateInstance then does nothing.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
			/// <summary>
			/// No instance invoke here reaches Java: void ones do nothing, the rest return a zero
			/// reference, false or 0, unlike Java.Interop, which calls through JNI.
			/// </summary>
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
			public double InvokeAbstractDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
		}

		public sealed unsafe class JniStaticMethods
		{
			internal JniStaticMethods (JniPeerMembers members) { }
			/// <summary>
			/// Static calls and field reads likewise give nothing, a zero reference or false, and
			/// SetValue stores nothing.
			/// </summary>
			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => false;
		}

		public sealed class JniStaticFields
		{
			internal JniStaticFields (JniPeerMembers members) { }
			public JniObjectReference GetObjectValue (string encodedMember) => default;
			public bool GetBooleanValue (string encodedMember) => false;
			public void SetValue (string encodedMember, bool value) { }
		}
	}

	public static class TypeManager
	{
		// No Java class ever needs a managed type here (no JVM), so nothing keeps the lookups.
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups) { }

		// Each mapping is "java/type:Managed.Type"; returns the managed name for javaType.
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.Length > javaType.Length && m [javaType.Length] == ':' && m.StartsWith (javaType, StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}
}
