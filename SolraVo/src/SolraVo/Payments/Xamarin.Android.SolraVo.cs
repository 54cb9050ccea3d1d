/*
 * Exposes two Java classes from a payments SDK to C# through JNI: an enum of scopes and a proxy
 * built around a service object. Every member uses the same path: `class_ref` finds the Java class
 * once, a static `IntPtr` caches a field or method ID on first use, and `JNIEnv` makes the call.
 * The returned local reference is then wrapped as a managed object or string, and that takes
 * ownership so the reference is released. The ID caches are static, so all instances share them
 * and they are filled lazily.
 */
using System;
using Android.Runtime;

namespace SolraVo.Payments {

	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/PayPalScope", DoNotGenerateAcw=true)]
	public sealed class PayPalScope : global::Java.Lang.Enum {

		/// <summary>
		/// Stays zero until the first read of `FuturePayments`, then holds the JNI field ID for
		/// every later read.
		/// </summary>
		static IntPtr FUTURE_PAYMENTS_jfieldId;

		[global::Android.Runtime.Register ("FUTURE_PAYMENTS")]
		public static global::SolraVo.Payments.PayPalScope FuturePayments {
			get {
				// The check and the assignment are not locked, so two threads racing here may both
				// look up the ID and each store an ID for the same field.
				if (FUTURE_PAYMENTS_jfieldId == IntPtr.Zero)
					FUTURE_PAYMENTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FUTURE_PAYMENTS", "Lcom/paypal/android/sdk/payments/PayPalScope;");
				// The static field is read again on every access, so each call goes back to Java
				// and nothing managed is cached but the ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FUTURE_PAYMENTS_jfieldId);
				// `TransferLocalRef` hands the local reference to the wrapper logic, which
				// releases it after wrapping.
				return global::Java.Lang.Object.GetObject<global::SolraVo.Payments.PayPalScope> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PROFILE_jfieldId;

		[global::Android.Runtime.Register ("PROFILE")]
		public static global::SolraVo.Payments.PayPalScope Profile {
			get {
				if (PROFILE_jfieldId == IntPtr.Zero)
					PROFILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROFILE", "Lcom/paypal/android/sdk/payments/PayPalScope;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROFILE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.Payments.PayPalScope> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// `FindClass` fills this through its `ref` parameter, so the class lookup runs once and
		/// later reads reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/PayPalScope", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the binding base which Java class and managed type this wrapper stands for; both
		/// point at the enum itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PayPalScope); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; `transfer` says whether
		/// the wrapper takes over the reference.
		/// </summary>
		internal PayPalScope (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getScopeUri;
		public string ScopeUri {
			[Register ("getScopeUri", "()Ljava/lang/String;", "GetGetScopeUriHandler")]
			get {
				if (id_getScopeUri == IntPtr.Zero)
					id_getScopeUri = JNIEnv.GetMethodID (class_ref, "getScopeUri", "()Ljava/lang/String;");
				// The Java string comes back as a local reference, and `GetString` converts it to
				// a managed string and frees that reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getScopeUri), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/paypal/android/sdk/payments/PayPalScope;", "")]
		public static unsafe global::SolraVo.Payments.PayPalScope ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/paypal/android/sdk/payments/PayPalScope;");
			// `NewString` creates a Java string local reference, and the `finally` deletes it
			// whether `valueOf` returns or throws, so repeated calls don't pile up local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument block on the stack, matching the single `String` parameter
				// in the method signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::SolraVo.Payments.PayPalScope __ret = global::Java.Lang.Object.GetObject<global::SolraVo.Payments.PayPalScope> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/paypal/android/sdk/payments/PayPalScope;", "")]
		public static global::SolraVo.Payments.PayPalScope[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/paypal/android/sdk/payments/PayPalScope;");
			// `values()` yields a Java array, and `GetArray` turns it into a managed array of
			// wrappers, one per Java element.
			return (global::SolraVo.Payments.PayPalScope[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SolraVo.Payments.PayPalScope));
		}

	}

}

namespace SolraVo.Payments {

	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/PayPalServiceProxy", DoNotGenerateAcw=true)]
	public sealed class PayPalServiceProxy : global::Java.Lang.Object {
		/// <summary>
		/// Cached class handle for the proxy, filled on the first `class_ref` read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/PayPalServiceProxy", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PayPalServiceProxy); }
		}

		/// <summary>
		/// Wraps an existing Java proxy handle instead of creating a new Java object.
		/// </summary>
		internal PayPalServiceProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_paypal_android_sdk_payments_PayPalService_;
		[Register (".ctor", "(Lcom/paypal/android/sdk/payments/PayPalService;)V", "")]
		public unsafe PayPalServiceProxy (global::SolraVo.Payments.PayPalService p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () != typeof (PayPalServiceProxy)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/paypal/android/sdk/payments/PayPalService;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/paypal/android/sdk/payments/PayPalService;)V", __args);
				return;
			}

			// Caches the `<init>` ID for the constructor that takes the service.
			if (id_ctor_Lcom_paypal_android_sdk_payments_PayPalService_ == IntPtr.Zero)
				id_ctor_Lcom_paypal_android_sdk_payments_PayPalService_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/paypal/android/sdk/payments/PayPalService;)V");
			// `StartCreateInstance` allocates the Java object and `FinishCreateInstance` runs its
			// constructor, and the handle is set between them so `Handle` is valid for the
			// finishing call.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_paypal_android_sdk_payments_PayPalService_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_paypal_android_sdk_payments_PayPalService_, __args);

		}

		static IntPtr id_getAppPackageName;
		public string AppPackageName {
			[Register ("getAppPackageName", "()Ljava/lang/String;", "GetGetAppPackageNameHandler")]
			get {
				if (id_getAppPackageName == IntPtr.Zero)
					id_getAppPackageName = JNIEnv.GetMethodID (class_ref, "getAppPackageName", "()Ljava/lang/String;");
				// Each getter calls into Java on every access and converts the result, so values
				// are never cached on the managed side.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppPackageName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getClientId;
		public string ClientId {
			[Register ("getClientId", "()Ljava/lang/String;", "GetGetClientIdHandler")]
			get {
				if (id_getClientId == IntPtr.Zero)
					id_getClientId = JNIEnv.GetMethodID (class_ref, "getClientId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getClientId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getEnvironmentName;
		public string EnvironmentName {
			[Register ("getEnvironmentName", "()Ljava/lang/String;", "GetGetEnvironmentNameHandler")]
			get {
				if (id_getEnvironmentName == IntPtr.Zero)
					id_getEnvironmentName = JNIEnv.GetMethodID (class_ref, "getEnvironmentName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEnvironmentName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getGmtOffsetInMinutes;
		/// <summary>
		/// The Java method is declared to return `String`, so this offset arrives as text and
		/// callers must parse it themselves if they need a number.
		/// </summary>
		public string GmtOffsetInMinutes {
			[Register ("getGmtOffsetInMinutes", "()Ljava/lang/String;", "GetGetGmtOffsetInMinutesHandler")]
			get {
				if (id_getGmtOffsetInMinutes == IntPtr.Zero)
					id_getGmtOffsetInMinutes = JNIEnv.GetMethodID (class_ref, "getGmtOffsetInMinutes", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGmtOffsetInMinutes), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getServerInterface;
		public global::SolraVo.K ServerInterface {
			[Register ("getServerInterface", "()Lcom/paypal/android/sdk/K;", "GetGetServerInterfaceHandler")]
			get {
				if (id_getServerInterface == IntPtr.Zero)
					id_getServerInterface = JNIEnv.GetMethodID (class_ref, "getServerInterface", "()Lcom/paypal/android/sdk/K;");
				// The result is wrapped as the managed `K` type, and the local reference is handed
				// over for release.
				return global::Java.Lang.Object.GetObject<global::SolraVo.K> (JNIEnv.CallObjectMethod  (Handle, id_getServerInterface), JniHandleOwnership.TransferLocalRef);
			}
		}

	}

}
