/*
 * Binds a Java class that has three static methods. Each C# method caches its JNI method ID on
 * first use through class_ref, marshals its argument and calls the matching static method. String
 * arguments become Java local references that are deleted in finally blocks. Returned strings are
 * converted and released through TransferLocalRef.
 */
using System;
using Android.Runtime;

namespace SolraVo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bF']"
	[global::Android.Runtime.Register("com/paypal/android/sdk/bF", DoNotGenerateAcw=true)]
	public sealed class BF : global::Java.Lang.Object
	{
		/// <summary>
		/// Method ID for the a(bG) overload. Its name includes the signature to keep the two a
		/// overloads apart.
		/// </summary>
		static IntPtr id_a_Lcom_paypal_android_sdk_bG_;


		static IntPtr id_a_Ljava_lang_String_;


		static IntPtr id_b_Ljava_lang_String_;

		/// <summary>
		/// Java class handle cached by FindClass, shared by all three methods.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/bF", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BF); }
		}

		/// <summary>
		/// Wraps an existing Java reference for the runtime. With no public constructor, callers
		/// use only the static methods.
		/// </summary>
		internal BF (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bF']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.paypal.android.sdk.bG']]"
		[Register ("a", "(Lcom/paypal/android/sdk/bG;)Ljava/lang/String;", "")]
		public static unsafe string A (global::SolraVo.BG p0)
		{
			if (id_a_Lcom_paypal_android_sdk_bG_ == IntPtr.Zero)
				id_a_Lcom_paypal_android_sdk_bG_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Lcom/paypal/android/sdk/bG;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// The BG argument is passed as its existing Java handle, so no new local reference is
			// created and nothing is deleted afterwards, unlike the string overloads.
			__args [0] = new JValue (p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_a_Lcom_paypal_android_sdk_bG_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bF']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string A (string p0)
		{
			if (id_a_Ljava_lang_String_ == IntPtr.Zero)
				id_a_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument becomes a Java local reference owned here and freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_a_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bF']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("b", "(Ljava/lang/String;)V", "")]
		public static unsafe void B (string p0)
		{
			// The V in the signature marks a void Java method, so the call below returns nothing
			// to convert.
			if (id_b_Ljava_lang_String_ == IntPtr.Zero)
				id_b_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "b", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_b_Ljava_lang_String_, __args);
			} finally {
				// This frees the argument's local reference even when the Java method throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
