/*
 * Wraps the Java class K as a managed type that can only be built around an existing Java
 * reference. It adds no members, and its class handle is resolved once through FindClass and then
 * reused.
 */
using System;
using Android.Runtime;

namespace SolraVo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='K']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/K", DoNotGenerateAcw=true)]
	public sealed class K : global::Java.Lang.Object
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/K", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (K); }
		}

		internal K (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
