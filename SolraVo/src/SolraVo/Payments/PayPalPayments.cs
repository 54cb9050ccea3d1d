/*
 * Exposes PayPal SDK Java classes to C# so that managed code can build a configuration and a
 * payment in Java, use the extra key constants with the service and activity, and read a
 * confirmation back. Each wrapper resolves its own Java class once through FindClass and stores
 * the handle in its own static field. Each method or constructor ID is looked up on first use and
 * then kept. A confirmation's ProofOfPayment getter returns the wrapper whose PaymentId getter
 * turns the Java string into a managed one.
 */
using System;
using Android.Runtime;

namespace SolraVo.Payments {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalService']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/PayPalService", DoNotGenerateAcw=true)]
	public partial class PayPalService : global::Android.App.Service {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalService']/field[@name='EXTRA_PAYPAL_CONFIGURATION']"
		[Register ("EXTRA_PAYPAL_CONFIGURATION")]
		public const string ExtraPaypalConfiguration = (string) "com.paypal.android.sdk.paypalConfiguration";

		/// <summary>
		/// This is zero until class_ref is first read, and this class keeps its own handle rather
		/// than sharing one with the other wrappers.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the Java class on the first call and writes it through the
				// ref argument, so later reads reuse the stored handle.
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/PayPalService", ref java_class_handle);
			}
		}

		/// <summary>
		/// This reports the Java class to the base binding code, so it must name the same class as
		/// class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// This must be the managed type that matches ThresholdClass, or the base code treats
		/// instances as the wrong type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PayPalService); }
		}

		protected PayPalService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}

namespace SolraVo.Payments {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalConfiguration']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/PayPalConfiguration", DoNotGenerateAcw=true)]
	public sealed class PayPalConfiguration : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// This is the same per-class cache as the service wrapper, and every ID lookup and
		/// constructor call below reads it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/PayPalConfiguration", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PayPalConfiguration); }
		}

		internal PayPalConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This is zero until the first no-argument construction looks up the constructor ID.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalConfiguration']/constructor[@name='PayPalConfiguration' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PayPalConfiguration () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so Handle is normally zero here, and if a handle is
			// already set no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The descriptor ()V names the Java constructor that takes no arguments and returns
			// nothing.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance yields the new Java object's local reference and SetHandle hands
			// it to this wrapper. FinishCreateInstance then completes construction on that handle,
			// so the two calls must stay in this order.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, null),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, null);
		}

		static IntPtr id_clientId_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalConfiguration']/method[@name='clientId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("clientId", "(Ljava/lang/String;)Lcom/paypal/android/sdk/payments/PayPalConfiguration;", "")]
		public unsafe global::SolraVo.Payments.PayPalConfiguration ClientId (string p0)
		{
			// The ID comes from class_ref, but the call below is made on this object's Handle as
			// an instance call.
			if (id_clientId_Ljava_lang_String_ == IntPtr.Zero)
				id_clientId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clientId", "(Ljava/lang/String;)Lcom/paypal/android/sdk/payments/PayPalConfiguration;");
			// This converts the managed string into a Java string held by a local reference, which
			// the finally block deletes even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// GetObject wraps whatever configuration Java returns and takes over its local
				// reference, and if Java returns null the result is null.
				global::SolraVo.Payments.PayPalConfiguration __ret = global::Java.Lang.Object.GetObject<global::SolraVo.Payments.PayPalConfiguration> (JNIEnv.CallObjectMethod  (Handle, id_clientId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Only the argument string is deleted here, because the result's reference already
				// belongs to the returned wrapper.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}

namespace SolraVo.Payments {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalPayment']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/PayPalPayment", DoNotGenerateAcw=true)]
	public sealed class PayPalPayment : global::Java.Lang.Object, global::Android.OS.IParcelable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalPayment']/field[@name='PAYMENT_INTENT_SALE']"
		[Register ("PAYMENT_INTENT_SALE")]
		public const string PaymentIntentSale = (string) "sale";

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/PayPalPayment", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PayPalPayment); }
		}

		internal PayPalPayment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This holds the cached ID of the four-argument constructor and stays zero until the first
		/// payment is built.
		/// </summary>
		static IntPtr id_ctor_Ljava_math_BigDecimal_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PayPalPayment']/constructor[@name='PayPalPayment' and count(parameter)=4 and parameter[1][@type='java.math.BigDecimal'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/math/BigDecimal;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PayPalPayment (global::Java.Math.BigDecimal p0, string p1, string p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the same guard as in the configuration constructor: if a handle is already
			// present, construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Each string argument becomes a Java string behind a local reference, and all three
			// are released in the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The four slots follow descriptor order, with the BigDecimal first and then the
				// three strings as p1, p2 and p3.
				JValue* __args = stackalloc JValue [4];
				// p0 is already a Java object, so its own handle is passed and no local reference
				// is created or deleted for it.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				// Here the ID lookup sits inside the try, so a failed lookup still releases the
				// three strings.
				if (id_ctor_Ljava_math_BigDecimal_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_math_BigDecimal_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/math/BigDecimal;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_math_BigDecimal_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_math_BigDecimal_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// These deletions run whether construction succeeded or threw, and they leave
				// alone the new object's handle, which this wrapper owns.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

	}
}

namespace SolraVo.Payments {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PaymentActivity']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/PaymentActivity", DoNotGenerateAcw=true)]
	public partial class PaymentActivity : global::Android.App.Activity {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PaymentActivity']/field[@name='EXTRA_PAYMENT']"
		[Register ("EXTRA_PAYMENT")]
		public const string ExtraPayment = (string) "com.paypal.android.sdk.payments.PaymentActivity.EXTRA_PAYMENT";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PaymentActivity']/field[@name='EXTRA_RESULT_CONFIRMATION']"
		[Register ("EXTRA_RESULT_CONFIRMATION")]
		public const string ExtraResultConfirmation = (string) "com.paypal.android.sdk.paymentConfirmation";

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/PaymentActivity", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PaymentActivity); }
		}

		protected PaymentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}

namespace SolraVo.Payments {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PaymentConfirmation']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/PaymentConfirmation", DoNotGenerateAcw=true)]
	public sealed class PaymentConfirmation : global::Java.Lang.Object, global::Android.OS.IParcelable {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/PaymentConfirmation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PaymentConfirmation); }
		}

		internal PaymentConfirmation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getProofOfPayment;
		public global::SolraVo.Payments.ProofOfPayment ProofOfPayment {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PaymentConfirmation']/method[@name='getProofOfPayment' and count(parameter)=0]"
			[Register ("getProofOfPayment", "()Lcom/paypal/android/sdk/payments/ProofOfPayment;", "GetGetProofOfPaymentHandler")]
			get {
				if (id_getProofOfPayment == IntPtr.Zero)
					id_getProofOfPayment = JNIEnv.GetMethodID (class_ref, "getProofOfPayment", "()Lcom/paypal/android/sdk/payments/ProofOfPayment;");
				// Every read calls the Java getter again and wraps the result. The wrapper owns
				// the returned local reference, and a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::SolraVo.Payments.ProofOfPayment> (JNIEnv.CallObjectMethod  (Handle, id_getProofOfPayment), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_toJSONObject;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='PaymentConfirmation']/method[@name='toJSONObject' and count(parameter)=0]"
		[Register ("toJSONObject", "()Lorg/json/JSONObject;", "")]
		public global::Org.Json.JSONObject ToJSONObject ()
		{
			if (id_toJSONObject == IntPtr.Zero)
				id_toJSONObject = JNIEnv.GetMethodID (class_ref, "toJSONObject", "()Lorg/json/JSONObject;");
			// Each call returns a wrapper for the JSONObject that Java returns, and no managed
			// copy of the JSON is kept between calls.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_toJSONObject), JniHandleOwnership.TransferLocalRef);
		}

	}
}

namespace SolraVo.Payments {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='ProofOfPayment']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/payments/ProofOfPayment", DoNotGenerateAcw=true)]
	public sealed class ProofOfPayment : global::Java.Lang.Object, global::Android.OS.IParcelable {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/paypal/android/sdk/payments/ProofOfPayment", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProofOfPayment); }
		}

		/// <summary>
		/// This wraps an existing Java proof object, such as the one the confirmation's getter
		/// returns.
		/// </summary>
		internal ProofOfPayment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getPaymentId;
		public string PaymentId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk.payments']/class[@name='ProofOfPayment']/method[@name='getPaymentId' and count(parameter)=0]"
			[Register ("getPaymentId", "()Ljava/lang/String;", "GetGetPaymentIdHandler")]
			get {
				if (id_getPaymentId == IntPtr.Zero)
					id_getPaymentId = JNIEnv.GetMethodID (class_ref, "getPaymentId", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string and releases the local
				// reference through TransferLocalRef, and a null Java string yields null.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPaymentId), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
