/*
 * Exposes a Java enum class to C# through JNI. Each static property reads one enum constant from a
 * static field of the Java class, and each method forwards to a Java instance or static method.
 * Every member caches its JNI field or method ID in a static IntPtr the first time it runs. It
 * looks that ID up through class_ref, which resolves and caches the Java class handle. Returned
 * Java references are wrapped with GetObject, GetString or GetArray using TransferLocalRef, so the
 * wrapper takes over the local reference. Java strings created for arguments are deleted in
 * finally blocks, so a thrown Java exception still frees them.
 */
using System;
using Android.Runtime;

namespace SolraVo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']"
	[global::Android.Runtime.Register("com/paypal/android/sdk/bE", DoNotGenerateAcw=true)]
	public sealed class BE : global::Java.Lang.Enum
	{
		/// <summary>
		/// Cached JNI method ID for the no-argument a(). It stays zero until A() first runs, and
		/// every later call reuses it.
		/// </summary>
		static IntPtr id_a;

		/// <summary>
		/// Method ID for the a(String, boolean) overload. The name carries the JNI signature so it
		/// does not clash with id_a.
		/// </summary>
		static IntPtr id_a_Ljava_lang_String_Z;


		/// <summary>
		/// Method ID for b(), which returns a Java boolean.
		/// </summary>
		static IntPtr id_b;



		/// <summary>
		/// Static method ID for valueOf(String), used only by ValueOf.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;


		/// <summary>
		/// Static method ID for values(), used only by Values.
		/// </summary>
		static IntPtr id_values;


		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='c']"
		[Register ("c")]
		public static global::SolraVo.BE C {
			// Each read goes to Java again. No C# copy of the constant is kept, only the field ID.
			get {
				// Zero means the field ID has not been resolved yet. The lookup happens on the
				// first read, and the ID is stored for all later reads.
				if (c_jfieldId == IntPtr.Zero)
					c_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "c", "Lcom/paypal/android/sdk/bE;");
				// GetStaticObjectField returns a fresh local reference to the Java enum constant
				// on every call.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, c_jfieldId);
				// TransferLocalRef hands that local reference to GetObject, which releases it
				// after producing or finding the BE wrapper for the Java object.
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field ID cache for Java field "c", shared by every read of C.
		/// </summary>
		static IntPtr c_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='d']"
		[Register ("d")]
		public static global::SolraVo.BE D {
			get {
				// Same lazy lookup as C, for Java field "d". The type descriptor must match the
				// field's declared type exactly, or the lookup fails.
				if (d_jfieldId == IntPtr.Zero)
					d_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "d", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, d_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr d_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='e']"
		[Register ("e")]
		public static global::SolraVo.BE E {
			get {
				// Same pattern for field "e". Only the field name and the cache variable differ
				// between these properties.
				if (e_jfieldId == IntPtr.Zero)
					e_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "e", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, e_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr e_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='f']"
		[Register ("f")]
		public static global::SolraVo.BE F {
			get {
				// Lazy field ID lookup for "f".
				if (f_jfieldId == IntPtr.Zero)
					f_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "f", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, f_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr f_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='g']"
		[Register ("g")]
		public static global::SolraVo.BE G {
			get {
				// Lazy field ID lookup for "g".
				if (g_jfieldId == IntPtr.Zero)
					g_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "g", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, g_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr g_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='h']"
		[Register ("h")]
		public static global::SolraVo.BE H {
			get {
				// Lazy field ID lookup for "h".
				if (h_jfieldId == IntPtr.Zero)
					h_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "h", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, h_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr h_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='i']"
		[Register ("i")]
		public static global::SolraVo.BE I {
			get {
				// Lazy field ID lookup for "i".
				if (i_jfieldId == IntPtr.Zero)
					i_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "i", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, i_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr i_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='j']"
		[Register ("j")]
		public static global::SolraVo.BE J {
			get {
				// Lazy field ID lookup for "j".
				if (j_jfieldId == IntPtr.Zero)
					j_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "j", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, j_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr j_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='k']"
		[Register ("k")]
		public static global::SolraVo.BE K {
			get {
				// Lazy field ID lookup for "k".
				if (k_jfieldId == IntPtr.Zero)
					k_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "k", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, k_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr k_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='l']"
		[Register ("l")]
		public static global::SolraVo.BE L {
			get {
				// Lazy field ID lookup for "l".
				if (l_jfieldId == IntPtr.Zero)
					l_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "l", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, l_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr l_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='m']"
		[Register ("m")]
		public static global::SolraVo.BE M {
			get {
				// Lazy field ID lookup for "m".
				if (m_jfieldId == IntPtr.Zero)
					m_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "m", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, m_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr m_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='n']"
		[Register ("n")]
		public static global::SolraVo.BE N {
			get {
				// Lazy field ID lookup for "n".
				if (n_jfieldId == IntPtr.Zero)
					n_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "n", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, n_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr n_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='o']"
		[Register ("o")]
		public static global::SolraVo.BE O {
			get {
				// Lazy field ID lookup for "o".
				if (o_jfieldId == IntPtr.Zero)
					o_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "o", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, o_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr o_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='p']"
		[Register ("p")]
		public static global::SolraVo.BE P {
			get {
				// Lazy field ID lookup for "p".
				if (p_jfieldId == IntPtr.Zero)
					p_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "p", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, p_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr p_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='q']"
		[Register ("q")]
		public static global::SolraVo.BE Q {
			get {
				// Lazy field ID lookup for "q".
				if (q_jfieldId == IntPtr.Zero)
					q_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "q", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, q_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr q_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='r']"
		[Register ("r")]
		public static global::SolraVo.BE R {
			get {
				// Lazy field ID lookup for "r".
				if (r_jfieldId == IntPtr.Zero)
					r_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "r", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, r_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr r_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='s']"
		[Register ("s")]
		public static global::SolraVo.BE S {
			get {
				// Lazy field ID lookup for "s".
				if (s_jfieldId == IntPtr.Zero)
					s_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "s", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, s_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr s_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='t']"
		[Register ("t")]
		public static global::SolraVo.BE T {
			get {
				// Lazy field ID lookup for "t".
				if (t_jfieldId == IntPtr.Zero)
					t_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "t", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, t_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr t_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='u']"
		[Register ("u")]
		public static global::SolraVo.BE U {
			get {
				// Lazy field ID lookup for "u".
				if (u_jfieldId == IntPtr.Zero)
					u_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "u", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, u_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr u_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/field[@name='v']"
		[Register ("v")]
		public static global::SolraVo.BE V {
			get {
				// Lazy field ID lookup for "v". It is the last constant this wrapper exposes.
				if (v_jfieldId == IntPtr.Zero)
					v_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "v", "Lcom/paypal/android/sdk/bE;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, v_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BE> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		static IntPtr v_jfieldId;

		/// <summary>
		/// Java class handle filled in by JNIEnv.FindClass on first use and passed back to it by
		/// ref on later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method ID lookup and every static call goes through this property. It
		/// therefore resolves the Java class name once and then returns the cached handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/bE", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base binding which Java class this wrapper stands for when it dispatches
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The C# type paired with ThresholdClass. It lets the base class tell this exact type
		/// apart from subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BE); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference. transfer states whether the
		/// wrapper takes ownership of javaReference. Being internal, it leaves C# callers to obtain
		/// instances through the constants, ValueOf or Values.
		/// </summary>
		internal BE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Ljava/lang/String;", "")]
		public unsafe string A ()
		{
			// Instance methods use GetMethodID and are invoked on Handle, this wrapper's own Java
			// object.
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()Ljava/lang/String;");
			// The returned Java string's local reference is converted to a C# string and released
			// in the same step.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_a), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("a", "(Ljava/lang/String;Z)Ljava/lang/String;", "")]
		public unsafe string A (string p0, bool p1)
		{
			if (id_a_Ljava_lang_String_Z == IntPtr.Zero)
				id_a_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;Z)Ljava/lang/String;");
			// NewString creates a local reference that this method owns. It is deleted in the
			// finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two JValue slots on the stack, filled in the order of the Java signature: the
				// String first, then the boolean.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// The result reference is released by GetString, while the argument reference is
				// left for the finally block.
				string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_a_Ljava_lang_String_Z, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// This runs even if the Java call throws, so the argument string's local reference
				// is always freed.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Z", "")]
		public bool B ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()Z");
			// A primitive boolean comes back directly, so no reference needs releasing.
			return JNIEnv.CallBooleanMethod  (Handle, id_b);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/paypal/android/sdk/bE;", "")]
		public static unsafe global::SolraVo.BE ValueOf (string p0)
		{
			// Static members use GetStaticMethodID and are called on class_ref rather than on an
			// instance Handle.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/paypal/android/sdk/bE;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// For a name that matches no constant, Java's enum valueOf throws, and that
				// exception propagates out of this call.
				global::SolraVo.BE __ret = global::Java.Lang.Object.GetObject<global::SolraVo.BE> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bE']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/paypal/android/sdk/bE;", "")]
		public static unsafe global::SolraVo.BE[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/paypal/android/sdk/bE;");
			// GetArray turns the returned Java array into a BE[], wrapping each element as BE. It
			// takes ownership of the array's local reference.
			return (global::SolraVo.BE[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SolraVo.BE));
		}

	}
}
